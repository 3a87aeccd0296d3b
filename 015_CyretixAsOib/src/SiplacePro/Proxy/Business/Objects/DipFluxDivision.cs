using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Implements flux division for dipping process.
  /// </summary>
  [System.Serializable]
  public sealed class DipFluxDivision : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    private ProcessMaterial _fieldFluxMaterial;
    private DipPlateType _fieldDipPlateType;
    /// <summary>
    /// The initial value 100 matches the DefaultValue attribute. LoadData does not overwrite this
    /// field.
    /// </summary>
    private int _fieldFluxThickness = 100;
    /// <summary>
    /// The couplers are readonly and created once. Only their OIDs change, through SetOID.
    /// </summary>
    private readonly Coupler _fieldFluxMaterialId = new Coupler();
    private readonly Coupler _fieldDipPlateTypeId = new Coupler();

    #region Construction & Initialization + Low level communication


    /// <summary>
    /// This constructor only works when connecting to one SPI adapter. Please use DipFluxDivision(ProxyArch.Session session) if you are connecting to more than one adapter.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipFluxDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public DipFluxDivision(int? nFluxThickness, ProcessMaterial objFluxMaterial)
    {
      // This obsolete constructor uses the base class's default session.
      using (new Log4NetRuntimeContextScope("DipFluxDivision"))
      {
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxDivision(nFluxThickness,objFluxMaterial==null?0:objFluxMaterial.OID)");

        // Creation runs in a transaction that is committed only after the retry loop has ended.
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
          int retryCounter = 0;

          lock (LockObject)
          {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                  continue;
                }
                var data = new Contracts.Data.Business.Objects.DipFluxDivision();
                // A null thickness or material leaves the data contract's own defaults in place
                // for the server to create with.
                if (nFluxThickness.HasValue)
                {
                  data.FluxThickness = nFluxThickness.Value;
                }
                if (objFluxMaterial != null)
                {
                    data.FluxMaterial_Long = objFluxMaterial.OID_Long;
                }
                // The server creates the object from the initial data, and the returned data is
                // loaded into this instance.
                LoadData(GetChannel().CreateWithInitialData(data));
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException exc)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException exc)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
              }
              catch (Exception exc)
              {
                Logger.DoLog("DipFluxDivision(int? nFluxThickness,ProxyBiz.ProcessMaterial objFluxMaterial): Got exception!", Logger.LogLevel.Error, exc);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }

    /// <summary>
    /// Same creation as the obsolete overload, but bound to the given session.
    /// </summary>
    public DipFluxDivision(int? nFluxThickness, ProcessMaterial objFluxMaterial, Session session)
        : base(session)
    {
      using (new Log4NetRuntimeContextScope("DipFluxDivision"))
      {
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxDivision(nFluxThickness,objFluxMaterial==null?0:objFluxMaterial.OID)");

        using (var transactionScope = new TransactionScope(SessionInstance))
        {
          int retryCounter = 0;

          lock (LockObject)
          {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                  continue;
                }
                var data = new Contracts.Data.Business.Objects.DipFluxDivision();
                if (nFluxThickness.HasValue)
                {
                  data.FluxThickness = nFluxThickness.Value;
                }
                if (objFluxMaterial != null)
                {
                    data.FluxMaterial_Long = objFluxMaterial.OID_Long;
                }
                LoadData(GetChannel().CreateWithInitialData(data));
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException exc)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException exc)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
              }
              catch (Exception exc)
              {
                Logger.DoLog("DipFluxDivision(int? nFluxThickness,ProxyBiz.ProcessMaterial objFluxMaterial, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }


    #endregion

    #region Properties
    #region FluxThickness : int

    /// <summary>
    /// Defines the thickness (level) of the dip flux. This attribute uses the optimizer to bind with the flux thickness, which is defined in the component shapes dip handling info. Unit is [micro meter]
    /// </summary>
    [RangeValue(0, 999999)]
    [DefaultValue(100)]
    [Documentation("Defines the thickness (level) of the dip flux. This attribute uses the optimizer to bind with the flux thickness, which is defined in the component shapes dip handling info. Unit is [micro meter]")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Obsolete("No longer supported for SIPLACE Pro 16.0 and higher, please use *ONLY* in case you connect to SIPLACE Pro 15.1 or lower. In 16.0 and higher, these values are in DipPlateType.MultipleFixedDepthDipPlate.DipAreas.Values[0].FluxThickness or DipPlateType.RoundDipPlate.RoundDipArea.FluxThickness.")]
    public int FluxThickness
    {
      get { return _fieldFluxThickness; }
      set
      {
        // Setting an equal value returns at once, with no server round trip, no undo entry and no
        // transaction.
        if (_fieldFluxThickness.Equals(value)) return;

        using (new Log4NetRuntimeContextScope("FluxThickness"))
        {
          using (var transactionScope = new TransactionScope(SessionInstance))
          {
            int retryCounter = 0;

            lock (LockObject)
            {
              while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // While the service is not known to be alive, and the session is not
                  // initializing, no call is made. ForceCheckAlive probes the connection and
                  // advances retryCounter through the ref parameter, which is the only thing that
                  // ends this branch of the loop.
                  if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    continue;
                  }
                  GetChannel().set_FluxThickness_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                  // The undo entry is recorded only after the server accepted the new value, and
                  // it holds the old value. If the server call throws, neither the undo stack nor
                  // the local field changes.
                  RollbackManager.Set(_fieldFluxThickness, PropertyId.DipFluxDivision_FluxThickness, this);
                  // The local field is updated last, so while a retry is pending it still shows
                  // the value the server last confirmed.
                  _fieldFluxThickness = value;
                  // Every successful call marks the service alive again, so later calls skip the
                  // alive probe.
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                  // Communication and socket failures are passed to the helper, which advances
                  // retryCounter. The loop then retries until MaxNumberOfRetryAttempts is reached.
                  ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
                }
                catch (Exception exc)
                {
                  // Any other exception is logged and rethrown without a retry. The transaction
                  // scope is then disposed without Commit.
                  Logger.DoLog("DipFluxDivision:int FluxThickness: Got exception!", Logger.LogLevel.Error, exc);
                  throw;
                }
              }
            }
            // Commit is reached only after the loop has ended, whether by success or by running
            // out of attempts.
            transactionScope.Commit();
          }
        }
      }
    }

    internal override void OnCustomProcessUpdateNotification(NotificationUpdatePacket packet)
    {
      int version = packet.Version;

      if (packet.PropertyId_Int == (int)PropertyId.DipFluxDivision_FluxThickness)
      {
        // Thickness packets carry the new value boxed as int. References carry a long, see
        // ProcessUpdateNotification.
        SetVersionAndUpdate(PropertyId.DipFluxDivision_FluxThickness, version, ref _fieldFluxThickness, (int)packet.NewValue);
      }
    }

    internal override object OnCustomUndo(PropertyId propertyId, object value)
    {
      // Undo works as a swap. The stored value becomes current, and the previous current value is
      // returned so the caller can redo it. Unknown property ids pass through unchanged.
      if (propertyId == PropertyId.DipFluxDivision_FluxThickness)
      {
        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFluxThickness.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

        object oldValue = _fieldFluxThickness;
        // The cast assumes the undo entry was recorded from the int field by the FluxThickness
        // setter.
        _fieldFluxThickness = (int)value;
        value = oldValue;
      }
      return value;
    }

    /// <summary>
    /// When an object implementing interface <see cref="T:System.Runtime.Serialization.ISerializable" /> is re-created, this
    ///             method is called when the entire object graph has been deserialized.
    /// </summary>
    /// <param name="sender">The object that initiated the callback.</param>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      // Deserialized objects bind to the session that is currently being used for deserialization,
      // not to the session they were serialized from.
      SetSessionInstance(Session.InitializingSessionForDeserialization);

      // Only resource objects go into the static non-server cache, which matches what LoadData
      // does.
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }

      // Parent links are restored after the whole graph is available, because parents may be
      // deserialized after this object.
      SetParentsAfterDeserialization();
    }
    #endregion
    #endregion

    #region Construction & Initialization + Low level communication


    /// <summary>
    /// This constructor only works when connecting to one SPI adapter. Please use DipFluxDivision(ProxyArch.Session session) if you are connecting to more than one adapter.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipFluxDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public DipFluxDivision()
    {
      // The parameterless creation paths do not open a transaction scope.
      using (new Log4NetRuntimeContextScope("DipFluxDivision()"))
      {
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxDivision()");

        int retryCounter = 0;

        lock (LockObject)
        {
          while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                // ReSharper disable once RedundantArgumentNameForLiteralExpression
                ref retryCounter);
                continue;
              }

              // The server creates the object with its defaults, and the result is loaded here.
              LoadData(GetChannel().Create());
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException exc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
            }
            catch (Exception exc)
            {
              Logger.DoLog("DipFluxDivision(): Got exception!", Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
      }
    }

    /// <summary>
    /// Same creation as the parameterless constructor, but bound to the given session.
    /// </summary>
    public DipFluxDivision(Session session)
        : base(session)
    {
      using (new Log4NetRuntimeContextScope("DipFluxDivision(ProxyArch.Session session)"))
      {
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxDivision()");

        int retryCounter = 0;

        lock (LockObject)
        {
          while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                // ReSharper disable once RedundantArgumentNameForLiteralExpression
                ref retryCounter);
                continue;
              }

              LoadData(GetChannel().Create());
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException exc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
            }
            catch (Exception exc)
            {
              Logger.DoLog("DipFluxDivision(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
      }
    }

    internal DipFluxDivision(Contracts.Data.Business.Objects.DipFluxDivision data, IObject parent, Session session)
        : base(session)
    {
      // The parent is set before LoadData so that caching and the subobject registration can see
      // it.
      SetParent(parent, true, true);
      LoadData(data);
      AddToServerObjectSubObjectCache(parent);
    }

    internal DipFluxDivision(Contracts.Data.Business.Objects.DipFluxDivision data, IObject parent, AssociationId aid, Session session)
        : base(session)
    {
      // This variant also keeps the association id under which the object sits in its parent.
      SetParent(parent, false, true);
      LoadData(data);
      _aid = aid;

      AddToServerObjectSubObjectCache(parent);
    }

    internal DipFluxDivision(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
        : base(session, notificationCreate)
    {
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.DipFluxDivision);
      // The initial update is applied only when the create notification carries one. Otherwise the
      // object is marked loaded with field defaults.
      if (notificationCreate.NotificationUpdate != null)
      {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }
      IsLoaded = true;

      AddToServerObjectSubObjectCache(parent);
    }

    internal DipFluxDivision(IObject parent, AssociationId aid, Session session)
        : base(session)
    {
      SetParent(parent, false, true);
      // This object is created without server data, so it is marked loaded at once with defaults.
      UpdateObjectType(ObjectType.DipFluxDivision);
      _aid = aid;
      IsLoaded = true;

      AddToServerObjectSubObjectCache(parent);
    }

    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      // Data of any other contract type is ignored silently.
      Contracts.Data.Business.Objects.DipFluxDivision dipFluxDivision = data as Contracts.Data.Business.Objects.DipFluxDivision;
      if (dipFluxDivision != null)
      {
        LoadData(dipFluxDivision);
      }
    }

    internal void LoadData(Contracts.Data.Business.Objects.DipFluxDivision data)
    {
      lock (LockObject)
      {
        // A resource object that is already loaded is never overwritten by later loads, reloads or
        // server data.
        if (IsLoaded && IsResourceObject) return;

        Logger.DoLog("Loading DipFluxDivision with OID: {0}", data.OID_Long);

        // IsLoaded stays false for the whole load and becomes true only at the end, under the same
        // lock.
        IsLoaded = false;
        // check if we've a static non server object that does violate rule. These are the exception to this rule
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          // This writes back into the incoming data contract, so the caller's data object sees the
          // mapped OID as well.
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }
        // set the object id
        SetOid(data.OID_Long);
        // load all object data relevant for baseclass Object
        base.LoadData(data);
        // put into object cache.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

        // Only the OIDs are taken from the data. The cached objects are cleared so the getters
        // resolve them lazily again from the couplers.
        _fieldFluxMaterialId.SetOID(data.FluxMaterial_Long, SessionInstance);
        _fieldFluxMaterial = null;
        _fieldDipPlateTypeId.SetOID(data.DipPlateType_Long, SessionInstance);
        _fieldDipPlateType = null;

        // A resource object ends up in both the newly created cache and the static non-server
        // cache.
        if (IsResourceObject)
        {
          SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
        }
        UpdateObjectType(ObjectType.DipFluxDivision);
        // OnLoadDataComplete runs before IsLoaded is set, so it still sees the object as not
        // loaded.
        OnLoadDataComplete(data);
        IsLoaded = true;
      }
    }
    public override void Reload()
    {
      using (new Log4NetRuntimeContextScope("Reload"))
      {
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxDivision.Reload()");

        int retryCounter = 0;

        lock (LockObject)
        {
          while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                // ReSharper disable once RedundantArgumentNameForLiteralExpression
                ref retryCounter);
                continue;
              }
              // Reload fetches the current server data and loads it through LoadData. For an
              // already loaded resource object that call is ignored.
              var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
              LoadData(data);
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException exc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
            }
            catch (Exception exc)
            {
              Logger.DoLog("DipFluxDivision.Reload(): Got exception!", Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
      }
    }
    #endregion

    #region Exposed Properties & methods

    /// <summary>
    /// Coupler to the flux material, which is used in the division. The optimizer will bind the component shapes, which have the same flux material configured to this dip flux division in case the required and the configured flux thickness levels are equal.
    /// </summary>
    [Documentation("Coupler to the flux material, which is used in the division. The optimizer will bind the component shapes, which have the same flux material configured to this dip flux division in case the required and the configured flux thickness levels are equal.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [DefaultValue(null)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Coupler)]
    public ProcessMaterial FluxMaterial
    {
      get
      {
        using (new Log4NetRuntimeContextScope("get_ProxyBiz.ProcessMaterial FluxMaterial"))
        {
          try
          {
            // The referenced object is resolved from the coupler only on first access and then
            // cached. A coupler that is not loaded yields null.
            if (_fieldFluxMaterial == null && _fieldFluxMaterialId.IsLoaded)
              _fieldFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldFluxMaterialId);
            return _fieldFluxMaterial;
          }
          catch (Exception exc)
          {
            Logger.DoLog("DipFluxDivision:ProxyBiz.ProcessMaterial FluxMaterial: Got exception!", Logger.LogLevel.Error, exc);
            throw;
          }
        }
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_ProxyBiz.ProcessMaterial FluxMaterial"))
        {
          // The setter returns early when the same object is assigned again, or when null is
          // assigned while no coupler OID is loaded. Neither case needs a server call.
          if (_fieldFluxMaterial != null && _fieldFluxMaterial.Equals(value) ||
              !_fieldFluxMaterialId.IsLoaded && value == null)
            return;

          // The new value must belong to this object's session; the check runs before any server
          // call.
          ValidateObjectSessionInstances(value);

          using (var transactionScope = new TransactionScope(SessionInstance))
          {
            int retryCounter = 0;

            lock (LockObject)
            {
              while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    continue;
                  }
                  if (value != null)
                  {
                    // A non-null value is sent as its OID through the Ref method. Then the
                    // coupler, the undo entry with the old object, and the field are updated in
                    // that order.
                    GetChannel().set_FluxMaterialRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                    _fieldFluxMaterialId.SetOID(value.OID_Long, SessionInstance);
                    RollbackManager.Set(_fieldFluxMaterial, PropertyId.DipFluxDivision_FluxMaterialRef, this);
                    _fieldFluxMaterial = value;
                  }
                  else
                  {
                    // Clearing uses a separate channel method with null, and the coupler is reset
                    // to 0L.
                    GetChannel().set_FluxMaterial_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                    _fieldFluxMaterialId.SetOID(0L, SessionInstance);
                    // The undo entry records the previous object, which may itself be null if it
                    // was never resolved.
                    RollbackManager.Set(_fieldFluxMaterial, PropertyId.DipFluxDivision_FluxMaterialRef, this);
                    _fieldFluxMaterial = null;
                  }
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
                }
                catch (Exception exc)
                {
                  Logger.DoLog("DipFluxDivision:ProxyBiz.ProcessMaterial FluxMaterial: Got exception!", Logger.LogLevel.Error, exc);
                  throw;
                }
              }
            }

            transactionScope.Commit();
          }
        }
      }
    }

    /// <summary>
    /// Coupler to the assinged dip plate type.
    /// </summary>
    [Documentation("Coupler to the assinged dip plate type.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [DefaultValue(null)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Coupler)]
    public DipPlateType DipPlateType
    {
      get
      {
        using (new Log4NetRuntimeContextScope("get_ProxyBiz.DipPlateType DipPlateType"))
        {
          try
          {
            // Same lazy resolution as FluxMaterial, from the dip plate type coupler.
            if (_fieldDipPlateType == null && _fieldDipPlateTypeId.IsLoaded)
              _fieldDipPlateType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<DipPlateType>(SessionInstance, _fieldDipPlateTypeId);
            return _fieldDipPlateType;
          }
          catch (Exception exc)
          {
            Logger.DoLog("DipFluxDivision:ProxyBiz.DipPlateType DipPlateType: Got exception!", Logger.LogLevel.Error, exc);
            throw;
          }
        }
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_ProxyBiz.DipPlateType DipPlateType"))
        {
          // Same early return rules as FluxMaterial: an equal object, or null while nothing is
          // referenced.
          if (_fieldDipPlateType != null && _fieldDipPlateType.Equals(value) ||
              !_fieldDipPlateTypeId.IsLoaded && value == null)
            return;

          ValidateObjectSessionInstances(value);

          using (var transactionScope = new TransactionScope(SessionInstance))
          {
            int retryCounter = 0;

            lock (LockObject)
            {
              while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    continue;
                  }
                  if (value != null)
                  {
                    // A non-null plate type is sent by OID, then the coupler, undo entry and field
                    // are updated in that order.
                    GetChannel().set_DipPlateTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                    _fieldDipPlateTypeId.SetOID(value.OID_Long, SessionInstance);
                    RollbackManager.Set(_fieldDipPlateType, PropertyId.DipFluxDivision_DipPlateTypeRef, this);
                    _fieldDipPlateType = value;
                  }
                  else
                  {
                    // Clearing uses the non-Ref channel method with null and resets the coupler to
                    // 0L.
                    GetChannel().set_DipPlateType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                    _fieldDipPlateTypeId.SetOID(0L, SessionInstance);
                    RollbackManager.Set(_fieldDipPlateType, PropertyId.DipFluxDivision_DipPlateTypeRef, this);
                    _fieldDipPlateType = null;
                  }
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
                }
                catch (Exception exc)
                {
                  Logger.DoLog("DipFluxDivision:ProxyBiz.DipPlateType DipPlateType: Got exception!", Logger.LogLevel.Error, exc);
                  throw;
                }
              }
            }

            transactionScope.Commit();
          }
        }
      }
    }

    /// <summary>
    /// This method is invoked after the object was attached to another.
    /// </summary>
    /// <seealso cref="IObject.SetAssociationAndInsert" />
    protected override void OnUpdatedAssociation()
    {
      using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
      {
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxDivision.OnUpdatedAssociation()");

        int retryCounter = 0;

        lock (LockObject)
        {
          while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                // ReSharper disable once RedundantArgumentNameForLiteralExpression
                ref retryCounter);
                continue;
              }

              // The association id is sent to the server as its int value.
              GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException exc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance);
            }
            catch (Exception exc)
            {
              Logger.DoLog("DipFluxDivision.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
      }
    }


    private IDipFluxDivision GetChannel()
    {
      // The channel is fetched from the session manager on every call rather than cached on the
      // object.
      return SessionManager.GetChannel<IDipFluxDivision>("IDipFluxDivision", SessionInstance);
    }

    object IProxy.GetProxy()
    {
      // IProxy exposes the raw service channel for this object's session.
      return GetChannel();
    }
    #endregion

    #region Internal methods
    #region events

    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
      // The child association id is read but not passed on; only OnCustomProcessCreateNotification
      // handles the notification.
      int childAid = notificationCreate.AID_Int;

      OnCustomProcessCreateNotification(notificationCreate);

    }

    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      // The return value of the custom handler is passed through unchanged.
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
      foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
      {
        int version = packet.Version;

        // Reference packets carry the new OID as a long and update both the coupler and the cached
        // object. All other ids go to OnCustomProcessUpdateNotification.
        switch ((PropertyId)packet.PropertyId_Int)
        {
          case PropertyId.DipFluxDivision_FluxMaterialRef:
            // The update is versioned by the packet, so the helper decides whether the value is
            // applied.
            SetVersionAndUpdateReference(PropertyId.DipFluxDivision_FluxMaterialRef, version, ref _fieldFluxMaterial, _fieldFluxMaterialId, (long)packet.NewValue);
            break;
          case PropertyId.DipFluxDivision_DipPlateTypeRef:
            SetVersionAndUpdateReference(PropertyId.DipFluxDivision_DipPlateTypeRef, version, ref _fieldDipPlateType, _fieldDipPlateTypeId, (long)packet.NewValue);
            break;
          default:
            OnCustomProcessUpdateNotification(packet);
            break;
        }
      }
    }
    #endregion

    #region Find methods

    /// <summary>
    /// This method checks this <see cref="T:Cyretix.As.Oib.Proxy.DipFluxDivision" /> for an object with ID nOid in both case server and non-server objects.
    /// If an object with ID nOid is not found, this method searches deep in the server object instance associated with this object
    /// for an <see cref="IObject" /> with ID nOid in both cases server and non-server objects.
    /// </summary>
    /// <param name="nOid">This is the OID of the server or non-server object that is to be found. If search is constrained to server objects please use <see cref="M:Cyretix.As.Planning.Business.ProxyServerObject.FindServerObject(System.Int32)" />.</param>
    /// <returns>
    /// (1) If nOid is 0, null is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, null is returned.
    /// (3) An instance of <see cref="IObject" /> that has type of one of children in the Planning hierarchy.
    /// </returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      // Widening int to long keeps every value, so this overload behaves the same as the long one.
      return FindObject((long)nOid);
    }

    /// <summary>
    /// This method checks this <see cref="T:Cyretix.As.Oib.Proxy.DipFluxDivision" /> for an object with ID nOid in both case server and non-server objects.
    /// If an object with ID nOid is not found, this method searches deep in the server object instance associated with this object
    /// for an <see cref="IObject" /> with ID nOid in both cases server and non-server objects.
    /// </summary>
    /// <param name="nOid">This is the OID of the server or non-server object that is to be found. If search is constrained to server objects please use <see cref="M:Cyretix.As.Planning.Business.ProxyServerObject.FindServerObject(System.Int32)" />.</param>
    /// <returns>
    /// (1) If nOid is 0, null is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, null is returned.
    /// (3) An instance of <see cref="IObject" /> that has type of one of children in the Planning hierarchy.
    /// </returns>
    public override IObject FindObject(long nOid)
    {
      IObject foundObject = null;

      if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxDivision[{1}]:FindObject({0})", nOid, OID_Long);

      try
      {
        foundObject = InternalFindObject(nOid);
        return foundObject;
      }
      catch (Exception exc)
      {
        Logger.DoLog("DipFluxDivision.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
      finally
      {
        // The log line in finally runs on both return and throw. After a throw, foundObject is
        // still null, so it logs "did not find".
        if (foundObject != null)
        {
          // ReSharper disable once PossibleNullReferenceException
          Logger.DoLog("DipFluxDivision[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("DipFluxDivision[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
        }
      }
    }

    /// <summary>
    /// This method checks this <see cref="T:Cyretix.As.Oib.Proxy.DipFluxDivision" /> for an object with ID nOid in both case server and non-server objects.
    /// If an object with ID nOid is not found, this method searches deep in the server object instance associated with this object
    /// for an <see cref="IObject" /> with ID nOid in both cases server and non-server objects.
    /// </summary>
    /// <param name="nOid">This is the OID of the server or non-server object that is to be found. If search is constrained to server objects please use <see cref="M:Cyretix.As.Planning.Business.ProxyServerObject.FindObjectDeep(System.Int32)" />.</param>
    /// <returns>
    /// (1) If nOid is 0, null is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, null is returned.
    /// (3) An instance of <see cref="IObject" /> that has type of one of children in the Planning hierarchy.
    ///           </returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
        // Same widening delegation as FindObject.
        return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// This method checks this <see cref="T:Cyretix.As.Oib.Proxy.DipFluxDivision" /> for an object with ID nOid in both case server and non-server objects.
    /// If an object with ID nOid is not found, this method searches deep in the server object instance associated with this object
    /// for an <see cref="IObject" /> with ID nOid in both cases server and non-server objects.
    /// </summary>
    /// <param name="nOid">This is the OID of the server or non-server object that is to be found. If search is constrained to server objects please use <see cref="M:Cyretix.As.Planning.Business.ProxyServerObject.FindObjectDeep(System.Int32)" />.</param>
    /// <returns>
    /// (1) If nOid is 0, null is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, null is returned.
    /// (3) An instance of <see cref="IObject" /> that has type of one of children in the Planning hierarchy.
    ///           </returns>
    public override IObject FindObjectDeep(long nOid)
    {
        using (new Log4NetRuntimeContextScope("FindObjectDeep"))
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxDivision[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("DipFluxDivision.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    // ReSharper disable once PossibleNullReferenceException
                    Logger.DoLog("DipFluxDivision[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("DipFluxDivision[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
    }

    /// <summary>
    /// This method retrieves all sub-objects in the Planning server hierarchy that are server objects.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">flag indicating if only objects in cache should be included or if objects beallowed to be loaded from server</param>
    /// <param name="nHierarchyLevel">this integer value indicates the hierarchy level of this object instance in the server object hierarchy.
    /// In the actual implementation this parameter is incremented within each sub-object by <see cref="T:Cyretix.As.Planning.Business.ProxyServerObject" /> and
    /// associated to it when this method is called.
    /// The value is stored in the out-parameter dictServerObjects and related to the addressed <see cref="T:ProxyArch.ServerObjectBase" /> class.
    /// First level hierarchy starts with 0.
    /// </param> 
    ///<param name="dictServerObjects">this is a dictionary of type <see cref="T:ProxyArch.ServerObjectBase" />.
    /// This dictionary is used to collect all instances of server objects in the object hierarchy.
    /// It then returns all of the collected objects in form of a dictionary which can then be used by the caller.
    /// The Int values in the dictionary indicates the hierarchy level the server object has in the complete server-object
    /// hierarchy starting at 0 with this instance.
    /// If object is element of a list property, the hierarchy level is the level of the "list".
    ///           </param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded,
                                               int nHierarchyLevel,
                                               Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
      {
        // The null check comes first because the finally block reads dictServerObjects.Count.
        if (dictServerObjects == null)
        {
          throw new ArgumentNullException("dictServerObjects");
        }

        if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxDivision[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

        try
        {
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception exc)
        {
          Logger.DoLog("DipFluxDivision.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
          throw;
        }
        finally
        {
          Logger.DoLog("DipFluxDivision[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
        }
      }
    }


    /// <summary>
    /// This method returns all server and non server subObjects of this object.
    /// </summary>
    /// <param name="childObjects">Out parameter. This will be filled or appended with all child objects.</param>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      // A null list is rejected before InternalGetChildSubObjects appends to it.
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }

      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception exc)
      {
        Logger.DoLog("DipFluxDivision.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
    }

    /// <summary>
    /// This method searches the Planning server object hierarchy for a specific object. It checks itself first and then searches all its
    /// children.
    /// </summary>
    /// <param name="nServerObjectId">This is the OID of the server object that is to be found.</param>
    /// <returns>
    /// (1) If nOid is 0, null is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, null is returned.
    /// (3) An instance of <see cref="IObject" /> found.
    ///           </returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
        // Same widening delegation as FindObject.
        return FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// This method searches the Planning server object hierarchy for a specific object. It checks itself first and then searches all its
    /// children.
    /// </summary>
    /// <param name="nServerObjectId">This is the OID of the server object that is to be found.</param>
    /// <returns>
    /// (1) If nOid is 0, null is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, null is returned.
    /// (3) An instance of <see cref="IObject" /> found.
    ///           </returns>
    public override IObject FindServerObject(long nServerObjectId)
    {
      IObject foundObject = null;

      if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxDivision[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

      try
      {
        foundObject = InternalFindServerObject(nServerObjectId);
        return foundObject;
      }
      catch (Exception exc)
      {
        Logger.DoLog("DipFluxDivision.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
      finally
      {
        if (foundObject != null)
        {
          // ReSharper disable once PossibleNullReferenceException
          Logger.DoLog("DipFluxDivision[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("DipFluxDivision[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
        }
      }
    }

    /// <summary>
    /// This method searches the Planning server object hierarchy for a specific object or for a server object class. It checks itself first and then searches all its
    /// children.
    /// </summary>
    /// <param name="nOid">This is the OID of the server object or OID of a server object class that shall be found.</param>
    /// <returns>
    /// (1) If nOid is 0, false is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, false is returned.
    /// (3) If nOid is equal to a server class id, true is returned.
    ///           </returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
        // Same widening delegation as FindObject.
        return IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// This method searches the Planning server object hierarchy for a specific object or for a server object class. It checks itself first and then searches all its
    /// children.
    /// </summary>
    /// <param name="nOid">This is the OID of the server object or OID of a server object class that shall be found.</param>
    /// <returns>
    /// (1) If nOid is 0, false is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, false is returned.
    ///           (3) If nOid is equal to a server class id, true is returned.</returns>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
      {
        bool bReferenced = false;

        if (Logger.IsDebugEnabled) Logger.DoLog("Starting DipFluxDivision[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

        try
        {
          bReferenced = InternalIsReferencedInHierarchy(nOid);
          return bReferenced;
        }
        catch (Exception exc)
        {
          Logger.DoLog("DipFluxDivision.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
          throw;
        }
        finally
        {
          Logger.DoLog("DipFluxDivision[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
        }
      }
    }

    void IUndo.Undo(UndoOperation operation)
    {
      // Only the first property of the operation is undone.
      UndoProperty undoProp = operation[0];

      PropertyId propertyId = undoProp.Id;
      object value = undoProp.Value;

      switch (propertyId)
      {
      case PropertyId.DipFluxDivision_FluxMaterialRef:
        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (_fieldFluxMaterial != null ? _fieldFluxMaterial.ToString() : null) + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
        ProcessMaterial oldValue0 = _fieldFluxMaterial;
        // The restored object drives the coupler. A null object resets it to 0L, the same as the
        // setter does when clearing.
        _fieldFluxMaterial = (ProcessMaterial)value;
        if (_fieldFluxMaterial != null)
        {
        _fieldFluxMaterialId.SetOID(_fieldFluxMaterial.OID_Long, SessionInstance);
        }
        else
        {
        _fieldFluxMaterialId.SetOID(0L, SessionInstance);
        }
        // The replaced object is put into value, mirroring the swap in OnCustomUndo.
        value = oldValue0;
         break;
      case PropertyId.DipFluxDivision_DipPlateTypeRef:
        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (_fieldDipPlateType != null ? _fieldDipPlateType.ToString() : null) + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
        DipPlateType oldValue1 = _fieldDipPlateType;
        // Same swap as for the flux material, applied to the dip plate type.
        _fieldDipPlateType = (DipPlateType)value;
        if (_fieldDipPlateType != null)
        {
        _fieldDipPlateTypeId.SetOID(_fieldDipPlateType.OID_Long, SessionInstance);
        }
        else
        {
        _fieldDipPlateTypeId.SetOID(0L, SessionInstance);
        }
        value = oldValue1;
         break;
        default:
          // Properties other than the two references, such as FluxThickness, are undone by
          // OnCustomUndo.
          value = OnCustomUndo(propertyId, value);
          break;
      }
    }

    /// <summary>
    /// This method checks this <see cref="T:Cyretix.As.Oib.Proxy.DipFluxDivision" /> for an object with ID nOid in both case server and non-server objects.
    /// If an object with ID nOid is not found, this method searches deep in the server object instance associated with this object
    /// for an <see cref="IObject" /> with ID nOid in both cases server and non-server objects.
    /// </summary>
    /// <param name="nOid">This is the OID of the server or non-server object that is to be found. If search is constrained to server objects please use <see cref="M:Cyretix.As.Planning.Business.ProxyServerObject.InternalFindObject(System.Int32)" />.</param>
    /// <returns>
    /// (1) If nOid is 0, null is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, null is returned.
    /// (3) An instance of <see cref="IObject" /> that has type of one of children in the Planning hierarchy.
    /// </returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
        // Same widening delegation as FindObject.
        return InternalFindObject((long)nOid);
    }

    /// <summary>
    /// This method checks this <see cref="T:Cyretix.As.Oib.Proxy.DipFluxDivision" /> for an object with ID nOid in both case server and non-server objects.
    /// If an object with ID nOid is not found, this method searches deep in the server object instance associated with this object
    /// for an <see cref="IObject" /> with ID nOid in both cases server and non-server objects.
    /// </summary>
    /// <param name="nOid">This is the OID of the server or non-server object that is to be found. If search is constrained to server objects please use <see cref="M:Cyretix.As.Planning.Business.ProxyServerObject.InternalFindObject(System.Int32)" />.</param>
    /// <returns>
    /// (1) If nOid is 0, null is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, null is returned.
    /// (3) An instance of <see cref="IObject" /> that has type of one of children in the Planning hierarchy.
    /// </returns>
    public override IObject InternalFindObject(long nOid)
    {
      try
      {
        // A match on this object's own OID returns at once, before any derived search.
        if (OID_Long == nOid)
        {
          return this;
        }

        var foundObject = OnInternalFindObject(nOid);

        return foundObject;
      }
      catch (Exception exc)
      {
        Logger.DoLog("DipFluxDivision.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
    }


    /// <summary>
    /// This method checks this <see cref="T:Cyretix.As.Oib.Proxy.DipFluxDivision" /> for an object with ID nOid in both case server and non-server objects.
    /// If an object with ID nOid is not found, this method searches deep in the server object instance associated with this object
    /// for an <see cref="IObject" /> with ID nOid in both cases server and non-server objects.
    /// </summary>
    /// <param name="nOid">This is the OID of the server or non-server object that is to be found. If search is constrained to server objects please use <see cref="M:Cyretix.As.Planning.Business.ProxyServerObject.InternalFindObjectDeep(System.Int32)" />.</param>
    /// <returns>
    /// (1) If nOid is 0, null is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, null is returned.
    /// (3) An instance of <see cref="IObject" /> that has type of one of children in the Planning hierarchy.
    ///           </returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
        // Same widening delegation as FindObject.
        return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// This method checks this <see cref="T:Cyretix.As.Oib.Proxy.DipFluxDivision" /> for an object with ID nOid in both case server and non-server objects.
    /// If an object with ID nOid is not found, this method searches deep in the server object instance associated with this object
    /// for an <see cref="IObject" /> with ID nOid in both cases server and non-server objects.
    /// </summary>
    /// <param name="nOid">This is the OID of the server or non-server object that is to be found. If search is constrained to server objects please use <see cref="M:Cyretix.As.Planning.Business.ProxyServerObject.InternalFindObjectDeep(System.Int32)" />.</param>
    /// <returns>
    /// (1) If nOid is 0, null is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, null is returned.
    /// (3) An instance of <see cref="IObject" /> that has type of one of children in the Planning hierarchy.
    ///           </returns>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        IObject foundObject = null;

        if (OID_Long == nOid)
        {
          return this;
        }
        // The deep search may resolve the couplers and so create or load the referenced objects.
        // The flux material is searched before the dip plate type, and the custom search runs
        // last.
        if (_fieldFluxMaterial == null && _fieldFluxMaterialId.IsLoaded)
        {
          _fieldFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldFluxMaterialId);
        }
        if (_fieldFluxMaterial != null)
        {
          if (_fieldFluxMaterial.OID_Long == nOid)
          {
            return _fieldFluxMaterial;
          }
          // The search recurses into the referenced object's own hierarchy. The first match wins.
          foundObject = ((InternalIObject)_fieldFluxMaterial).InternalFindObjectDeep(nOid);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        if (_fieldDipPlateType == null && _fieldDipPlateTypeId.IsLoaded)
        {
          _fieldDipPlateType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<DipPlateType>(SessionInstance, _fieldDipPlateTypeId);
        }
        if (_fieldDipPlateType != null)
        {
          if (_fieldDipPlateType.OID_Long == nOid)
          {
            return _fieldDipPlateType;
          }
          foundObject = ((InternalIObject)_fieldDipPlateType).InternalFindObjectDeep(nOid);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        foundObject = OnInternalFindObjectDeep(nOid);

        return foundObject;
      }
      catch (Exception exc)
      {
        Logger.DoLog("DipFluxDivision.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
    }

    /// <summary>
    /// This method searches the Planning server object hierarchy for a specific object. It is called from any of the <b>InternalFindXXX</b> methods of subclasses that detect the object to be a server object.
    /// The difference to the <b>FindXXx</b> method is that this one does NOT check itself. It starts checking with the children, then searches all its children.
    /// </summary>
    /// <param name="nServerObjectId">This is the OID of the server object that is to be found.
    ///           </param>
    /// <returns>
    /// (1) If nOid is 0, null is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, null is returned.
    /// (3) An instance of <see cref="IObject" /> found.
    ///           </returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
        // Same widening delegation as FindObject.
        return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// This method searches the Planning server object hierarchy for a specific object. It is called from any of the <b>InternalFindXXX</b> methods of subclasses that detect the object to be a server object.
    /// The difference to the <b>FindXXx</b> method is that this one does NOT check itself. It starts checking with the children, then searches all its children.
    /// </summary>
    /// <param name="nServerObjectId">This is the OID of the server object that is to be found.
    ///           </param>
    /// <returns>
    /// (1) If nOid is 0, null is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, null is returned.
    /// (3) An instance of <see cref="IObject" /> found.
    ///           </returns>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        // The coupler OID is compared before anything is resolved, so the referenced object is
        // created only when it is the one asked for.
        if (_fieldFluxMaterialId.IsLoaded && _fieldFluxMaterialId.OID == nServerObjectId)
        {
          if (_fieldFluxMaterial == null)
            _fieldFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldFluxMaterialId);

          // ObjectType is read from the object that was just resolved, so this assumes the coupler
          // resolved to an object.
          Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldFluxMaterial.ObjectType);

          return _fieldFluxMaterial;
        }
        if (_fieldDipPlateTypeId.IsLoaded && _fieldDipPlateTypeId.OID == nServerObjectId)
        {
          if (_fieldDipPlateType == null)
            _fieldDipPlateType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<DipPlateType>(SessionInstance, _fieldDipPlateTypeId);

          Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldDipPlateType.ObjectType);

          return _fieldDipPlateType;
        }
        // When neither reference matches, the custom server search decides.
        return OnInternalFindServerObject(nServerObjectId);
      }
      catch (Exception exc)
      {
        Logger.DoLog("DipFluxDivision.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
    }

    /// <summary>
    /// This method retrieves all sub-objects in the Planning server hierarchy that are server objects.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">flag indicating if only objects in cache should be included or if objects can be loaded from server</param>
    /// <param name="nHierarchyLevel">this integer value indicates the hierarchy level of this object instance in the server object hierarchy.
    /// In the actual implementation this parameter is incremented within each sub-object by <see cref="T:Cyretix.As.Planning.Business.ProxyServerObject" /> and
    /// associated to it when this method is called.
    /// The value is stored in the out-parameter dictServerObjects and related to the addressed <see cref="T:ProxyArch.ServerObjectBase" /> class.
    /// First level hierarchy starts with 0.
    /// </param> 
    ///<param name="dictServerObjects">this is a dictionary of type <see cref="T:ProxyArch.ServerObjectBase" />.
    /// This dictionary is used to collect all instances of server objects in the object hierarchy.
    /// It then returns all of the collected objects in form of a dictionary which can then be used by the caller.
    /// The Int values in the dictionary indicates the hierarchy level the server object has in the complete server-object
    /// hierarchy starting at 0 with this instance.
    /// If object is element of a list property, the hierarchy level is the level of the "list".
    ///           </param>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,
                                                       int nHierarchyLevel,
                                                       Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // References are recorded one level below this object. For example, a call with 0 records
        // the flux material at 1.
        nHierarchyLevel++;

        // When bOnlyIncludeLoaded is false, the reference may be resolved from its coupler. When
        // it is true, only objects already cached on this instance are included.
        if (!bOnlyIncludeLoaded && _fieldFluxMaterial == null && _fieldFluxMaterialId.IsLoaded) _fieldFluxMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldFluxMaterialId);
        if (_fieldFluxMaterial != null && _fieldFluxMaterial.IsServerObject)
        {
          // An object reachable by more than one path keeps the level it was first recorded at.
          // Add without this check would throw on a duplicate key.
          if (!dictServerObjects.ContainsKey(_fieldFluxMaterial))
          {
            dictServerObjects.Add(_fieldFluxMaterial, nHierarchyLevel);
          }
          ((InternalIObject)_fieldFluxMaterial).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (!bOnlyIncludeLoaded && _fieldDipPlateType == null && _fieldDipPlateTypeId.IsLoaded) _fieldDipPlateType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<DipPlateType>(SessionInstance, _fieldDipPlateTypeId);
        if (_fieldDipPlateType != null && _fieldDipPlateType.IsServerObject)
        {
          if (!dictServerObjects.ContainsKey(_fieldDipPlateType))
          {
            dictServerObjects.Add(_fieldDipPlateType, nHierarchyLevel);
          }
          ((InternalIObject)_fieldDipPlateType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception exc)
      {
        Logger.DoLog("DipFluxDivision.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
    }

    /// <summary>
    /// This method retrieves all sub-objects in the Planning server hierarchy.
    /// </summary>
    /// <param name="childObjects">
    /// This is a list of type <see cref="IObject" />.
    /// The method fills this list with all objects derived from <see cref="IObject" /> that are sub-objects of this object instance independent of their hierarchy.
    /// </param>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // The list includes this object itself, not only its children, and the entries are
        // appended to what the list already holds.
        childObjects.Add(this);

        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception exc)
      {
        Logger.DoLog("DipFluxDivision.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
    }

    /// <summary>
    /// This method searches the Planning server object hierarchy for a specific object or for a server object class. It is called from any of the <b>InternalFindXXX</b> methods of subclasses that detect the object
    /// to be a server object. This method searches itself first and then searches all it's children.
    /// </summary>
    /// <param name="nOid">This is the OID of the server object or OID of a server object class that shall be found.</param>
    /// <returns>
    /// (1) If nOid is 0, false is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, false is returned.
    /// (3) If nOid is equal to a server class id, true is returned.
    ///           </returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
        // Same widening delegation as FindObject.
        return InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// This method searches the Planning server object hierarchy for a specific object or for a server object class. It is called from any of the <b>InternalFindXXX</b> methods of subclasses that detect the object
    /// to be a server object. This method searches itself first and then searches all it's children.
    /// </summary>
    /// <param name="nOid">This is the OID of the server object or OID of a server object class that shall be found.</param>
    /// <returns>
    /// (1) If nOid is 0, false is returned.
    /// (2) If nOid is not 0 and an object with ID nOid is not found, false is returned.
    /// (3) If nOid is equal to a server class id, true is returned.
    ///           </returns>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        // A match on this object's own OID counts as referenced.
        if (OID_Long == nOid)
        {
          return true;
        }

        // Only references already resolved on this instance are searched. A reference held only by
        // OID in its coupler is not resolved here.
        if (_fieldFluxMaterial != null)
        {
          if (_fieldFluxMaterial.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldFluxMaterial).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldDipPlateType != null)
        {
          if (_fieldDipPlateType.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldDipPlateType).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }

        // The custom check decides when neither this object nor its references match.
        var referenced = OnInternalIsReferencedInHierarchy(nOid);

        return referenced;
      }
      catch (Exception exc)
      {
        Logger.DoLog("DipFluxDivision.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
        throw;
      }
    }
    #endregion
    #endregion
  }

}
