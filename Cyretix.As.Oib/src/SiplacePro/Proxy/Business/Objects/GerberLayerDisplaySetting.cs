/*
 * Client-side proxy for one gerber layer display setting. It keeps a local copy of three values: a
 * visible flag, a z-order, and a reference to a layer type display setting. Each setter first
 * sends the change to a remote service channel and only then updates the local field. Every remote
 * call runs under the object's lock, inside a retry loop bounded by the session's
 * MaxNumberOfRetryAttempts, with communication and socket errors routed to a helper that advances
 * the shared counter. Server data enters through LoadData, which may remap a negative OID,
 * registers the object in the session cache and resets the reference so it is resolved again
 * later. Changes are recorded with RollbackManager and reversed by IUndo.Undo, server
 * notifications update fields through ProcessUpdateNotification, and hierarchy searches check this
 * object, then the referenced object, then the custom hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Contracts = Cyretix.As.Oib.SiplacePro.Contracts;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchInt = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// General information about the layer, including whether the layer is visible or not.
  /// </summary>
  [Serializable]
  public sealed class GerberLayerDisplaySetting : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    #region Fields

    /// <summary>
    /// Resolved referenced object, filled lazily from the coupler the first time a getter or a
    /// search needs it. LoadData resets it to null so that the next access resolves it against the
    /// newly loaded OID.
    /// </summary>
    private GerberLayerTypeDisplaySetting _fieldGerberLayerTypeDisplaySetting;
    /// <summary>
    /// Cached z-order as last loaded, notified or set. The setter changes it only after the server
    /// call has returned.
    /// </summary>
    private int _fieldZOrder;
    /// <summary>
    /// Starts as true, matching the DefaultValue(true) attribute on Visible, until LoadData or a
    /// notification overwrites it.
    /// </summary>
    private bool _fieldVisible = true;
    /// <summary>
    /// Holds the OID of the referenced layer type display setting. Its IsLoaded flag decides
    /// whether resolution is attempted at all, and OID 0 is written when the reference is cleared.
    /// The instance itself is kept, and only its OID changes through SetOID.
    /// </summary>
    private readonly Coupler _fieldGerberLayerTypeDisplaySettingId = new Coupler();

    #endregion Fields

    #region Constructors

    /// <summary>
    /// The constructor which is built off of the supplied attributes.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerDisplaySetting(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public GerberLayerDisplaySetting
      (
      bool? bVisible,
      GerberLayerTypeDisplaySetting objGerberLayerTypeDisplaySetting,
      int? nZOrder
      )
      :base()
    {
      // Only the start of the call is logged at debug level. Errors are logged below at error
      // level whatever the debug setting.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GerberLayerDisplaySetting(bVisible,objGerberLayerTypeDisplaySetting==null?0:objGerberLayerTypeDisplaySetting.OID,nZOrder)");
      }

      // Commit runs only after the retry loop ends. If an exception is rethrown, the scope is
      // disposed without being committed.
      using (var trans = new TransactionScope(SessionInstance))
      {
        // The counter is passed by ref to the helper methods, which advance it so that repeated
        // failures end the loop after MaxNumberOfRetryAttempts passes.
        int nRetryCounter = 0;
        lock (LockObject)
        {
          while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // While the session marks the service as down and is not initializing, the remote
              // call is skipped. ForceCheckAlive runs instead and the loop starts another pass.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                continue;
              }

              // Only arguments that carry a value are written into the contract, so the others
              // keep the contract's own defaults. For example, (true, null, null) sends only
              // Visible = true.
              var data = new Contracts.Data.Business.Objects.GerberLayerDisplaySetting();

              if (bVisible.HasValue)
              {
                data.Visible=bVisible.Value;
              }
              if ( objGerberLayerTypeDisplaySetting != null) 
              {
                  // The reference crosses the channel as its long OID only, not as an object.
                  data.GerberLayerTypeDisplaySetting_Long = objGerberLayerTypeDisplaySetting.OID_Long;
              }
              if (nZOrder.HasValue)
              {
                data.ZOrder=nZOrder.Value;
              }
              // The server creates the object from the initial data, and the returned data is
              // loaded into this proxy, which gives it its OID and field values.
              LoadData(GetChannel().CreateWithInitialData(data));
              // The service is marked alive again only after a call succeeds, so later calls skip
              // the liveness check.
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
              // Communication failures are not rethrown here. The helper records them against the
              // retry counter and the loop tries again.
              ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException se)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
            }
            catch (Exception e)
            {
              // Any other exception is logged with the constructor signature and rethrown, which
              // leaves the transaction uncommitted.
              Logger.DoLog("GerberLayerDisplaySetting(bool? bVisible,ProxyBiz.GerberLayerTypeDisplaySetting objGerberLayerTypeDisplaySetting,int? nZOrder): Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
        }
        // Reached after a successful break or after the loop runs out of passes.
        trans.Commit();
      }
      
    }

    /// <summary>
    /// The constructor which is built off of the supplied attributes.
    /// and takes ProxyArch.Session as a parameter
    /// </summary>
    public GerberLayerDisplaySetting
      (
      bool? bVisible,
      GerberLayerTypeDisplaySetting objGerberLayerTypeDisplaySetting,
      int? nZOrder,
      ProxyArch.Objects.Session session
      )
      : base(session)
    {
      // Same construction as the obsolete overload, except that the base is bound to the given
      // session instead of the default one.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GerberLayerDisplaySetting(bVisible,objGerberLayerTypeDisplaySetting==null?0:objGerberLayerTypeDisplaySetting.OID,nZOrder)");
      }

      // The transaction and retry loop work exactly as in the obsolete overload.
      using (var trans = new TransactionScope(SessionInstance))
      {
        int nRetryCounter = 0;
        lock (LockObject)
        {
          while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                continue;
              }

              // Only the parameters with a value are copied into the contract sent to
              // CreateWithInitialData.
              var data = new Contracts.Data.Business.Objects.GerberLayerDisplaySetting();

              if (bVisible.HasValue)
              {
                data.Visible=bVisible.Value;
              }
              if ( objGerberLayerTypeDisplaySetting != null) 
              {
                  data.GerberLayerTypeDisplaySetting_Long = objGerberLayerTypeDisplaySetting.OID_Long;
              }
              if (nZOrder.HasValue)
              {
                data.ZOrder=nZOrder.Value;
              }
              // Loading the returned data assigns the server-side OID to this proxy.
              LoadData(GetChannel().CreateWithInitialData(data));
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException se)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
            }
            catch (Exception e)
            {
              // Logged with the session overload's signature, then rethrown without a commit.
              Logger.DoLog("GerberLayerDisplaySetting(bool? bVisible,ProxyBiz.GerberLayerTypeDisplaySetting objGerberLayerTypeDisplaySetting,int? nZOrder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
        }
        trans.Commit();
      }
      
    }

    void IDeserializationCallback.OnDeserialization(object sender)

    {
      // The session must be set first, because the cache registration below goes through _session.
      SetSessionInstance(Session.InitializingSessionForDeserialization);

      // Only resource objects are registered again in the static cache after deserialization.
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }

      // Parent links are restored last, once the session and cache entries are in place.
      SetParentsAfterDeserialization();
    }

    /// <summary>
    /// DefaultConstructor which instantiates an object with default values.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GerberLayerDisplaySetting(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public GerberLayerDisplaySetting()
      :base()
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GerberLayerDisplaySetting()");
      }

      // Unlike the constructor that takes attributes, this path opens no TransactionScope around
      // the create call.
      int nRetryCounter = 0;
      lock (LockObject)
      {
        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
              continue;
            }

            // Create() takes no initial data, so the server fills in defaults and LoadData copies
            // them into the fields.
            LoadData(GetChannel().Create());
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ce)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException se)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("GerberLayerDisplaySetting(): Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
        }
      }
      
    }

    /// <summary>
    /// DefaultConstructor which instantiates an object with default values.
    /// and takes ProxyArch.Session as a parameter
    /// </summary>
    public GerberLayerDisplaySetting(ProxyArch.Objects.Session session)
      : base(session)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GerberLayerDisplaySetting()");
      }

      // Same retry flow as the obsolete default constructor, bound to the given session.
      int nRetryCounter = 0;
      lock (LockObject)
      {
        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
              continue;
            }

            // The server's default data is loaded, which assigns the OID.
            LoadData(GetChannel().Create());
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ce)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException se)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("GerberLayerDisplaySetting(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
        }
      }
      
    }

    /// <summary>
    /// Constructor used to create a new object from input data.
    /// </summary>
    internal GerberLayerDisplaySetting(
      Contracts.Data.Business.Objects.GerberLayerDisplaySetting data,
      IObject parent,
      ProxyArch.Objects.Session session)
      : base(session)
    {
      // Set the Parent
      SetParent(parent, true, true);

      // The parent is set before LoadData, so the parent link exists when the object is cached.
      // This overload passes true as the second SetParent flag, while the overload taking an
      // association id passes false.
      LoadData(data);

      // Registration in the parent's sub-object cache comes last, after the OID is known from
      // LoadData.
      AddToServerObjectSubObjectCache(parent);
    }

    internal GerberLayerDisplaySetting(
      Contracts.Data.Business.Objects.GerberLayerDisplaySetting data,
      IObject parent,
      AssociationId aid,
      ProxyArch.Objects.Session session)
      : base(session)
    {
      // Set the Parent
      SetParent(parent, false, true);

      // LoadData does not touch _aid, so assigning it afterwards keeps the given association id.
      LoadData(data);
      // Read later by OnUpdatedAssociation, which sends it to the server cast to int.
      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }

    internal GerberLayerDisplaySetting(
     IObject parent,
     Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
     ProxyArch.Objects.Session session) :
      base(session, notificationCreate)
    {
      // Set the Parent
      SetParent(parent, false, true);
      // The object type is set explicitly here because this path does not go through LoadData.
      UpdateObjectType(ObjectType.GerberLayerDisplaySetting);

      // Now call to process any notifications
      if (notificationCreate.NotificationUpdate != null)
      {
        // Any update packets carried with the create notification are applied immediately through
        // the same switch that handles later updates.
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }
      // Marked loaded only after the notification's values have been applied.
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    internal GerberLayerDisplaySetting(

    IObject parent,
    AssociationId aid,
    ProxyArch.Objects.Session session)
    : base(session)
    {
      // Set the Parent
      SetParent(parent, false, true);
      // No data is loaded on this path, so the fields keep their initializers: visible true,
      // z-order 0 and no reference.
      UpdateObjectType(ObjectType.GerberLayerDisplaySetting);
      _aid = aid;

      // Treated as loaded even though no server data was read.
      IsLoaded = true;

      // The parent cache registration happens after the association id is stored.
      AddToServerObjectSubObjectCache(parent);
    }

    #endregion Constructors

    #region Interfaces::Implementation::IObject
    internal override void LoadDataFromBase(
      Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      // Data of any other contract type fails the cast and is silently ignored.
      var dataDerived = data as Contracts.Data.Business.Objects.GerberLayerDisplaySetting;

      if (dataDerived != null)
      {
        LoadData(dataDerived);
      }
    }

    #endregion Interfaces::Implementation::IObject

    #region Data Contract Object

    /// <summary>
    /// All the properties and their initial datatypes.
    /// </summary>
    /// visible
    /// gerberLayerTypeDisplaySettingId
    /// gerberLayerTypeDisplaySetting
    /// zOrder
    ///
    internal void LoadData(Contracts.Data.Business.Objects.GerberLayerDisplaySetting data)
    {
      // The whole load runs under the same lock as the remote calls, so fields are not read
      // half-updated by another locked operation.
      lock (LockObject)
      {
        // A resource object that is already loaded is never reloaded. Later LoadData calls,
        // including those made from Reload, return here without changing anything.
        if (IsLoaded && IsResourceObject)
        {
          return;
        }
        Logger.DoLog("Loading GerberLayerDisplaySetting with OID: {0}", data.OID_Long);
        // Cleared for the duration of the load, and set again only at the end.
        IsLoaded = false;

        // A negative OID with an entry in the session's MapOids is replaced by the mapped value.
        // For example, if -5 maps to 1200, both the data and this object take 1200.
        if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }
        // The OID is set before the base load and the cache registration, which both depend on it.
        SetOid(data.OID_Long);

        base.LoadData(data);
        // Registered under the final OID, after any remapping.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
        _fieldVisible = data.Visible;
        _fieldZOrder = data.ZOrder;
        // The coupler takes the new reference OID, and the resolved object is cleared. The next
        // getter or search then resolves the object from this OID instead of reusing a stale
        // instance.
        _fieldGerberLayerTypeDisplaySettingId.SetOID(data.GerberLayerTypeDisplaySetting_Long, SessionInstance);
        _fieldGerberLayerTypeDisplaySetting = null;
        if (IsResourceObject)
        {
          // Resource objects are also kept in the static cache, as OnDeserialization does.
          SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
        }
        UpdateObjectType(ObjectType.GerberLayerDisplaySetting);


        // The hook runs before IsLoaded becomes true again.
        OnLoadDataComplete(data);

        IsLoaded = true;
      }
    }

    /// <summary>
    /// Reload function to return this object to the state it was in the last time we loaded it from the server.
    /// </summary>
    public override void Reload()
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GerberLayerDisplaySetting.Reload()");
      }

      int nRetryCounter = 0;
      lock (LockObject)
      {
        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
              continue;
            }

            // The current server state is fetched by this object's OID, its parent's id and the
            // server object id, then applied through LoadData.
            Contracts.Data.Business.Objects.GerberLayerDisplaySetting tmpData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
            // For a resource object that is already loaded, LoadData returns early, so the fetched
            // values are not applied.
            LoadData(tmpData);
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ce)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException se)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("GerberLayerDisplaySetting.Reload(): Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
        }
      }
      
    }

    #endregion Data Contract Object

    #region Class Attributes


    
    /// <summary>
    /// Determines whether the layer is visible or not
    /// </summary>
    [Documentation(@"Determines whether the layer is visible or not")]
    [Model(true)]
    [DefaultValue(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool Visible
    {
      get
      {
        return _fieldVisible;
      }
      set
      {
        // Setting the current value does nothing: no server call, no transaction and no rollback
        // entry.
        if (_fieldVisible.Equals(value))
        {
          return;
        }
        
        using (TransactionScope trans = new TransactionScope(SessionInstance))
        {
          int nRetryCounter = 0;
          lock (LockObject)
          {
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                  continue;
                }
        
                // The server is updated first. Only when this call returns is the old value
                // recorded for rollback and the field changed, so a failed call leaves the local
                // state as it was.
                GetChannel().set_Visible_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                // Add to operation stack.
                RollbackManager.Set(_fieldVisible, PropertyId.GerberLayerDisplaySetting_Visible, this);
                // Assigned after RollbackManager.Set, so the entry holds the previous value rather
                // than the new one.
                _fieldVisible = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("GerberLayerDisplaySetting:bool Visible: Got exception!", Logger.LogLevel.Error, e);
                throw;
              }
            }
          }
          trans.Commit();
        }
      }
    }

    /// <summary>
    /// GerberLayerTypeDisplaySetting contains the attributes for the drawing of a gerber layer.
    /// </summary>
    [Documentation(@"GerberLayerTypeDisplaySetting contains the attributes for the drawing of a gerber layer.")]
    [Model(true)]
    [DefaultValue(null)]
    [PropertyStereoType(PropertyType.Coupler)]
    [TypeConverter(typeof(ExpandableObjectConverter))] // Needed to support complex data type properties.
    [SPIEditor(@"Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", @"Siemens.SiplacePro.Framework")]
    public GerberLayerTypeDisplaySetting GerberLayerTypeDisplaySetting
    {
      get
      {
        try
        {
          // Resolved on first access when the coupler holds an OID. With no OID loaded, the getter
          // returns null without contacting the session.
          if (_fieldGerberLayerTypeDisplaySetting == null && _fieldGerberLayerTypeDisplaySettingId.IsLoaded)
          {
            // Get/OrCreate the instance
            _fieldGerberLayerTypeDisplaySetting = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GerberLayerTypeDisplaySetting>(SessionInstance, _fieldGerberLayerTypeDisplaySettingId);
          }
          return _fieldGerberLayerTypeDisplaySetting;
        }
        catch (Exception e)
        {
          Logger.DoLog("GerberLayerDisplaySetting:ProxyBiz.GerberLayerTypeDisplaySetting GerberLayerTypeDisplaySetting: Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
      }
      set
      {
        // Two cases are skipped: the value equals the resolved object, or there is no reference
        // and null is assigned. If the coupler holds an OID that has not been resolved yet, the
        // update goes ahead even when the value is the same object.
        if ((_fieldGerberLayerTypeDisplaySetting != null && _fieldGerberLayerTypeDisplaySetting.Equals(value)) || (!_fieldGerberLayerTypeDisplaySettingId.IsLoaded && value == null))
        {
          return;
        }
        ValidateObjectSessionInstances(value);
        using (TransactionScope trans = new TransactionScope(SessionInstance))
        {
          int nRetryCounter = 0;
          lock (LockObject)
          {
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                  continue;
                }

                // A non-null value and null are sent through different channel methods: one
                // carries the new OID, the other explicitly clears the reference.
                if (value != null)
                {
                  GetChannel().set_GerberLayerTypeDisplaySettingRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                  // The coupler is updated together with the resolved field, so the lazy getter
                  // and the OID-based searches stay consistent.
                  _fieldGerberLayerTypeDisplaySettingId.SetOID(value.OID_Long, SessionInstance);

                  // Add to operation stack.
                  RollbackManager.Set(_fieldGerberLayerTypeDisplaySetting, PropertyId.GerberLayerDisplaySetting_GerberLayerTypeDisplaySettingRef, this);
                  _fieldGerberLayerTypeDisplaySetting = value;
                }
                else
                {
                  GetChannel().set_GerberLayerTypeDisplaySetting_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                  // OID 0 stands for "no reference" here, as it does in Undo.
                  _fieldGerberLayerTypeDisplaySettingId.SetOID(0, SessionInstance);

                  // Add to operation stack.
                  RollbackManager.Set(_fieldGerberLayerTypeDisplaySetting, PropertyId.GerberLayerDisplaySetting_GerberLayerTypeDisplaySettingRef, this);
                  _fieldGerberLayerTypeDisplaySetting = null;
                }
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("GerberLayerDisplaySetting:ProxyBiz.GerberLayerTypeDisplaySetting GerberLayerTypeDisplaySetting: Got exception!", Logger.LogLevel.Error, e);
                throw;
              }
            }
          }
          trans.Commit();
        }
      }
    }

    /// <summary>
    /// Determines the Z-order in which the layer is drawn.
    /// </summary>
    [Documentation(@"Determines the Z-order in which the layer is drawn.")]
    [Model(true)]
    [DefaultValue(0)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int ZOrder
    {
      get
      {
        return _fieldZOrder;
      }
      set
      {
        // An unchanged z-order returns early, with no server call and no rollback entry.
        if (_fieldZOrder.Equals(value))
        {
          return;
        }
        
        using (TransactionScope trans = new TransactionScope(SessionInstance))
        {
          int nRetryCounter = 0;
          lock (LockObject)
          {
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                  continue;
                }
        
                // As with Visible, the server call comes first, then the rollback entry, then the
                // local field.
                GetChannel().set_ZOrder_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                // Add to operation stack.
                RollbackManager.Set(_fieldZOrder, PropertyId.GerberLayerDisplaySetting_ZOrder, this);
                _fieldZOrder = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("GerberLayerDisplaySetting:int ZOrder: Got exception!", Logger.LogLevel.Error, e);
                throw;
              }
            }
          }
          trans.Commit();
        }
      }
    }

    protected override void OnUpdatedAssociation()
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GerberLayerDisplaySetting.OnUpdatedAssociation()");
      }

      int nRetryCounter = 0;
      lock (LockObject)
      {
        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
              continue;
            }

            // Reports the association id stored in _aid to the server, cast to int, using the same
            // retry handling as the setters.
            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ce)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException se)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("GerberLayerDisplaySetting.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
        }
      }
      
    }

    #endregion Class Attributes

    #region Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGerberLayerDisplaySetting Channel

    /// <summary>
    /// Encapsulates fetching the channel from the static session object.
    /// </summary>
    /// <returns></returns>
    private Contracts.Service.Business.Objects.IGerberLayerDisplaySetting GetChannel()
    {
      // The channel is fetched from the session manager on every call rather than stored. Each
      // remote operation therefore uses whatever channel the session holds at that moment.
      return SessionManager.GetChannel<Contracts.Service.Business.Objects.IGerberLayerDisplaySetting>("IGerberLayerDisplaySetting", SessionInstance);
    }

    #endregion Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGerberLayerDisplaySetting Channel

    #region Interfaces::Implementation::IProxy
    object IProxy.GetProxy()
    {
      // Exposes the typed service channel for this object's session.
      return GetChannel();
    }

    #endregion Interfaces::Implementation::IProxy

    #region Class internal overrides
    internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {

      var aid = notificationCreate.AID_Int;

      // All create handling is delegated to the custom hook.
      OnCustomProcessCreateNotification(notificationCreate);
    }

    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      // Loop through all the properties updated
      foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
      {
        int version = packet.Version;

        // Each packet is dispatched on its property id, and unknown ids go to the custom hook.
        // NewValue is unboxed with a direct cast, so the boxed type must be exactly bool, long or
        // int, or an InvalidCastException is thrown.
        switch ((PropertyId)packet.PropertyId_Int)
        {
          case PropertyId.GerberLayerDisplaySetting_Visible:
            // The packet's version is passed along with the new value so the helper can decide
            // whether to update the field.
            this.SetVersionAndUpdate<bool>(PropertyId.GerberLayerDisplaySetting_Visible, version, ref _fieldVisible, (bool)packet.NewValue);
            break;

          case PropertyId.GerberLayerDisplaySetting_GerberLayerTypeDisplaySettingRef:
            // A reference update arrives as a long OID and is handed over together with both the
            // resolved field and the coupler, so both can change together.
            this.SetVersionAndUpdateReference<GerberLayerTypeDisplaySetting>(PropertyId.GerberLayerDisplaySetting_GerberLayerTypeDisplaySettingRef, version, ref _fieldGerberLayerTypeDisplaySetting, _fieldGerberLayerTypeDisplaySettingId, (long)packet.NewValue);
            break;

          case PropertyId.GerberLayerDisplaySetting_ZOrder:
            this.SetVersionAndUpdate<int>(PropertyId.GerberLayerDisplaySetting_ZOrder, version, ref _fieldZOrder, (int)packet.NewValue);
            break;

          default:
            OnCustomProcessUpdateNotification(packet);
            break;
        }
      }
    }
    #endregion Class internal overrides

    #region Interfaces::Implementation::IObject

    /// <summary>
    /// Search for a child object by Oid
    /// </summary>
    /// <param name="nOid">Oid to search for.</param>
    /// <returns>Null if unable to find the object.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      // The int overloads widen to long and forward, so both overloads give the same result.
      return FindObject((long)nOid);
    }
    public override IObject FindObject(long nOid)
    {
      IObject retVal = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GerberLayerDisplaySetting[{1}]:FindObject({0})", nOid, OID_Long);
      }

      try
      {
        // Matches only this object, then defers to the hook. The referenced layer type setting is
        // not searched on this path.
        retVal = InternalFindObject(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("GerberLayerDisplaySetting.FindObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        // The finally block logs on success and on failure. When an exception is thrown, retVal is
        // still null, so the log reports the object as not found.
        if (retVal != null)
        {
          Logger.DoLog("GerberLayerDisplaySetting[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("GerberLayerDisplaySetting[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
        }
      }

      return retVal;
    }

    /// <summary>
    /// Search for a child object by Oid
    /// </summary>
    /// <param name="nOid">Oid to search for.</param>
    /// <returns>Null if unable to find the object.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long)nOid);
    }
    public override IObject FindObjectDeep(long nOid)
    {
      IObject retVal = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GerberLayerDisplaySetting[{1}]:FindObjectDeep({0})", nOid, OID_Long);
      }

      try
      {
        // The deep search may resolve the reference as a side effect.
        retVal = InternalFindObjectDeep(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("GerberLayerDisplaySetting.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        if (retVal != null)
        {
          Logger.DoLog("GerberLayerDisplaySetting[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("GerberLayerDisplaySetting[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
        }
      }

      return retVal;
    }

    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
    {
      // Checked before anything else, because the finally block below reads
      // dictServerObjects.Count.
      if (dictServerObjects == null)
      {
        throw new System.ArgumentNullException("dictServerObjects");
      }

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GerberLayerDisplaySetting[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
      }

      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("GerberLayerDisplaySetting.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        Logger.DoLog("GerberLayerDisplaySetting[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
      }
    }

    public override void GetChildSubObjects(List<ProxyArchInt.IObject> childObjects)
    {
      // Rejected up front so that InternalGetChildSubObjects can add to the list without its own
      // check.
      if (childObjects == null)
      {
        throw new System.ArgumentNullException("childObjects");
      }

      try         
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("GerberLayerDisplaySetting.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    /// <summary>
    /// Search for a child object by its server level Oid
    /// </summary>
    /// <param name="nServerObjectId">Server Oid to search for.</param>
    /// <returns>Null if unable to find the object.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      return FindServerObject((long)nServerObjectId);
    }
    public override IObject FindServerObject(long nServerObjectId)
    {
      IObject retVal = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GerberLayerDisplaySetting[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      }

      try
      {
        // Compared against the coupler's OID, so a match is possible before the reference has been
        // resolved.
        retVal = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception e)
      {
        Logger.DoLog("GerberLayerDisplaySetting.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        if (retVal != null)
        {
          Logger.DoLog("GerberLayerDisplaySetting[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("GerberLayerDisplaySetting[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
        }
      }

      return retVal;
    }


    /// <summary>
    /// Search the entire hierarchy for a special Oid.
    /// </summary>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long)nOid);
    }
    public override bool IsReferencedInHierarchy(long nOid)
    {
      bool bRef = false;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GerberLayerDisplaySetting[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
      }

      try
      {
        // The result is logged in finally; when an exception is thrown, the logged value stays
        // false.
        bRef = InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("GerberLayerDisplaySetting.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        Logger.DoLog("GerberLayerDisplaySetting[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRef, OID_Long);
      }
      return bRef;
    }

    #endregion Interfaces::Implementation::IObject

    #region Interfaces::Implementation::IUndo

    void IUndo.Undo(UndoOperation operation)
    {
      // Only the first property in the operation is read. Any further entries are ignored by this
      // method.
      UndoProperty undoProperty = operation[0];
      PropertyId propId = undoProperty.Id;
      object origValue = undoProperty.Value;

      switch (propId)
      {
        // Each known property is restored locally from the recorded value. No channel call is made
        // here.
        case PropertyId.GerberLayerDisplaySetting_Visible:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldVisible + "] Orig Value = [" + origValue + "].", "Undo");
          bool bVisible = _fieldVisible;
          // The recorded value is unboxed as bool, so the entry must have been created from a
          // bool, as the Visible setter does.
          _fieldVisible = (bool)origValue;
          origValue = bVisible;
          break;

        case PropertyId.GerberLayerDisplaySetting_GerberLayerTypeDisplaySettingRef:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldGerberLayerTypeDisplaySetting + "] Orig Value = [" + origValue + "].", "Undo");
          GerberLayerTypeDisplaySetting objGerberLayerTypeDisplaySetting = _fieldGerberLayerTypeDisplaySetting;
          _fieldGerberLayerTypeDisplaySetting = (GerberLayerTypeDisplaySetting)origValue;
          // The coupler is brought back in line with the restored object. A null reference
          // restores OID 0, matching the setter's clear path.
          if (_fieldGerberLayerTypeDisplaySetting != null)
          {
            _fieldGerberLayerTypeDisplaySettingId.SetOID(_fieldGerberLayerTypeDisplaySetting.OID_Long, SessionInstance);
          }
          else
          {
            _fieldGerberLayerTypeDisplaySettingId.SetOID(0, SessionInstance);
          }
      
          origValue = objGerberLayerTypeDisplaySetting;
          break;

        case PropertyId.GerberLayerDisplaySetting_ZOrder:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldZOrder + "] Orig Value = [" + origValue + "].", "Undo");
          int nZOrder = _fieldZOrder;
          // Restored from the int that the ZOrder setter recorded.
          _fieldZOrder = (int)origValue;
          origValue = nZOrder;
          break;

        default:
          // Property ids not handled here go to OnCustomUndo.
          origValue = OnCustomUndo(propId, origValue);
          break;
      }
    }
    #endregion Interfaces::Implementation::IUndo

    #region Internal Find and GetChildren
    /// <summary>
    /// Handling to find a child by Oid.
    /// </summary>
    /// <param name="nOid"></param>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      return InternalFindObject((long)nOid);
    }
    public override IObject InternalFindObject(long nOid)
    {
      try
      {
        // A match on this object's own OID returns it. Otherwise only the hook is consulted.
        if (OID_Long == nOid)
        {
          return this;
        }

        return OnInternalFindObject(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("GerberLayerDisplaySetting.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    /// <summary>
    /// Handling to find a child by Oid.
    /// </summary>
    /// <param name="nOid"></param>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      return InternalFindObjectDeep((long)nOid);
    }
    public override IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        IObject retVal = null;
        if (OID_Long == nOid)
        {
          return this;
        }

        // Unlike InternalIsReferencedInHierarchy, this search resolves an unresolved reference
        // first, which can create the referenced instance.
        if (_fieldGerberLayerTypeDisplaySetting == null && _fieldGerberLayerTypeDisplaySettingId.IsLoaded)
        {
          // Get/OrCreate the instance
          _fieldGerberLayerTypeDisplaySetting = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GerberLayerTypeDisplaySetting>(SessionInstance, _fieldGerberLayerTypeDisplaySettingId);
        }

        if (_fieldGerberLayerTypeDisplaySetting != null)
        {
          // A direct match on the referenced object returns it. Otherwise the search recurses into
          // that object's own hierarchy before falling back to the hook.
          if (_fieldGerberLayerTypeDisplaySetting.OID_Long == nOid)
          {
            return _fieldGerberLayerTypeDisplaySetting;
          }
          else
          {
            retVal = ((InternalIObject)_fieldGerberLayerTypeDisplaySetting).InternalFindObjectDeep(nOid);
            if (retVal != null)
            {
              return retVal;
            }
          }
        }

        retVal = OnInternalFindObjectDeep(nOid);
        return retVal;
      }
      catch (Exception e)
      {
        Logger.DoLog("GerberLayerDisplaySetting.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    /// <summary>
    /// Internal method to handle the FindServerObject.
    /// </summary>
    /// <param name="nServerObjectId"></param>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      return InternalFindServerObject((long)nServerObjectId);
    }
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        // The OID is checked on the coupler, so the referenced object is resolved only when it is
        // the one being searched for.
        if (_fieldGerberLayerTypeDisplaySettingId.IsLoaded && _fieldGerberLayerTypeDisplaySettingId.OID == nServerObjectId)
        {
          if (_fieldGerberLayerTypeDisplaySetting == null)
          {
            // Get/OrCreate the instance
            _fieldGerberLayerTypeDisplaySetting = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GerberLayerTypeDisplaySetting>(SessionInstance, _fieldGerberLayerTypeDisplaySettingId);
          }
          // The returned object is logged with its type; when the coupler does not match, the
          // search falls through to the hook.
          Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldGerberLayerTypeDisplaySetting.ObjectType);
          return _fieldGerberLayerTypeDisplaySetting;
        }
        else
        {
          return OnInternalFindServerObject(nServerObjectId);
        }
      }
      catch (Exception e)
      {
        Logger.DoLog("GerberLayerDisplaySetting.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }

    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="bOnlyIncludeLoaded"></param>
    /// <param name="nHierarchyLevel"></param>
    /// <param name="dictServerObjects"></param>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The referenced object is recorded one level deeper than the level the caller passed in.
        // For example, a call with 0 records it at level 1.
        nHierarchyLevel++;

        // When only loaded objects are wanted, an unresolved reference stays unresolved and is
        // left out.
        if (!bOnlyIncludeLoaded)
        {
          if (_fieldGerberLayerTypeDisplaySetting == null && _fieldGerberLayerTypeDisplaySettingId.IsLoaded)
          {
            // Get/OrCreate the instance
            _fieldGerberLayerTypeDisplaySetting = ObjectInstanceHelper.GetOrCreateServerFromCoupler<GerberLayerTypeDisplaySetting>(SessionInstance, _fieldGerberLayerTypeDisplaySettingId);
          }
        }

        // Only a referenced object that reports itself as a server object is collected and
        // descended into.
        if (_fieldGerberLayerTypeDisplaySetting != null && _fieldGerberLayerTypeDisplaySetting.IsServerObject)
        {
          // An object that is already present keeps the level it was first recorded with, but the
          // recursion below still runs.
          if (!dictServerObjects.ContainsKey(_fieldGerberLayerTypeDisplaySetting))
          {
            dictServerObjects.Add(_fieldGerberLayerTypeDisplaySetting, nHierarchyLevel);
          }
          ((InternalIObject)_fieldGerberLayerTypeDisplaySetting).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        // The hook receives the incremented level as well.
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("GerberLayerDisplaySetting.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    public override void InternalGetChildSubObjects(List<ProxyArchInt.IObject> childObjects)
    {
      try
      {
        // Only this object is added. The referenced layer type setting is not added as a
        // sub-object.
        childObjects.Add(this);
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("GerberLayerDisplaySetting.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    /// <summary>
    /// Search the entire hierarchy for a special Oid.
    /// </summary>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        // The object counts as referenced when the OID is its own.
        if (OID_Long == nOid)
        {
          return true;
        }

        // Only an already-resolved reference is checked. When the coupler holds an OID that has
        // not been resolved yet, a search for that OID falls through to the hook.
        if (_fieldGerberLayerTypeDisplaySetting != null)
        {
          if (_fieldGerberLayerTypeDisplaySetting.OID_Long == nOid)
          {
            return true;
          }
          else
          {
            // The search recurses through the referenced object's hierarchy before asking the
            // hook.
            if (((InternalIObject)_fieldGerberLayerTypeDisplaySetting).InternalIsReferencedInHierarchy(nOid))
            {
              return true;
            }
          }
        }

        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("GerberLayerDisplaySetting.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }
    #endregion Internal Find and GetChildren
  }
}
