//=============================================
// Auto generated code
// Do not change the code in this file
//=============================================
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.Common.Utilities;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing.Design;
  using System.Net.Sockets;
  using System.Runtime.Serialization;
  using System.ServiceModel;
  using System.Windows.Forms;


  /// <summary>
  /// This class is the proxy implementation of the corresponding server object.
  /// It provides access to all available properties and methods of the corresponding server object.
  /// All changes made at the proxy objects will be directly send to the server object.
  /// This object represents a common topology object and therefor has no explicit loading/unloading mechanism and will
  /// always be represented by one single instance for each server object.
  /// 
  /// 
  /// This class has the following properties:
  /// ForwardVoltageUpperLimit
  /// ForwardVoltageLowerLimit
  /// ForwardVoltageNominalValue
  /// MeasuringCurrent
  /// UseCustomMeasuringCurrent
  /// 
  /// </summary>
  [Serializable]
  public sealed partial class ElectricalEntityDiode : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
  #region Propety fields
    /// <summary>
    /// Holds the upper-limit child proxy, which may be null when the server sends none. LoadData,
    /// create and delete notifications and update packets all replace or clear it, and the search
    /// methods walk it first of the three voltage children.
    /// </summary>
    private ScaledValueWithTolerances _fieldForwardVoltageUpperLimit;
    /// <summary>
    /// Holds the lower-limit child proxy. It follows the same reuse and clear rules as the upper
    /// limit and is the second child the search methods visit.
    /// </summary>
    private ScaledValueWithTolerances _fieldForwardVoltageLowerLimit;
    /// <summary>
    /// Holds the nominal-value child proxy. It follows the same rules and is the third and last
    /// child the search methods visit before the custom hooks.
    /// </summary>
    private ScaledValueWithTolerances _fieldForwardVoltageNominalValue;
    /// <summary>
    /// Starts at 0.01, the same as the DefaultValue attribute on MeasuringCurrent. A proxy built
    /// from a notification or an association id, which never passes through LoadData, reports this
    /// default until an update packet arrives.
    /// </summary>
    private double _fieldMeasuringCurrent = 0.01;
    /// <summary>
    /// Starts at false, matching the DefaultValue attribute on UseCustomMeasuringCurrent, until
    /// LoadData or an update packet sets it.
    /// </summary>
    private bool _fieldUseCustomMeasuringCurrent;
  #endregion

  #region IDeserializationCallback methods
    /// <summary>
    /// Runs after binary deserialization has restored the fields. It reattaches the proxy to a live
    /// session before anything can use it to reach the server or the cache.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      // Binds the proxy to the session that is set up for deserialization, so that session has to
      // be established before the object graph is deserialized.
      SetSessionInstance(Session.InitializingSessionForDeserialization);

      // Only resource objects go into the static cache, and only when a session was actually
      // found. Other objects stay out of that cache after deserialization.
      if (_session != null && IsResourceObject)
      {
        // Registers the proxy under its long OID, the same key that LoadData uses for resource
        // objects, so a deserialized resource proxy can be found like a loaded one.
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }

      // Rebuilds the parent links as the last step, after the session binding and caching are
      // done.
      SetParentsAfterDeserialization();
    }
  #endregion

  #region Constructors
    /// <summary>
    /// Creates a new diode on the server through the channel's Create call and loads the returned
    /// data. The whole exchange runs under LockObject inside the same retry loop used by Reload,
    /// the setters and OnUpdatedAssociation.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalEntityDiode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public ElectricalEntityDiode()
    {
      // The logging context scope wraps the whole call, so every log line written during
      // construction carries this constructor's name.
      using(new Log4NetRuntimeContextScope("ElectricalEntityDiode()"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting ElectricalEntityDiode()");
        }

        // The counter is passed by reference to the reliable-channel helpers. The loop ends on a
        // successful break, on a rethrown non-communication exception, or once the counter reaches
        // the session's MaxNumberOfRetryAttempts.
        int retryCount = 0;

        lock(LockObject)
        {
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // When the service is marked as not alive and no initialization is running, the
              // helper checks liveness and the loop restarts instead of calling the channel. While
              // the session is initializing, the call is attempted anyway.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                continue;
              }

              // Create returns the server's data for the new object. LoadData then sets the OID,
              // caches this proxy and builds the child proxies from that data.
              LoadData(GetChannel().Create());
              // A successful round trip marks the service as alive again for every other caller
              // that shares this session.
              SessionInstance.IsServiceAlive = true;

              break;
            }
            catch (CommunicationException e)
            {
              // Communication failures count as retryable. The helper receives the counter by
              // reference, and the loop tries the call again while attempts remain.
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
            }
            catch (SocketException e)
            {
              // Socket failures are handled the same way as communication failures.
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
            }
            catch (Exception e)
            {
              // Any other exception is logged with the constructor name and rethrown unchanged,
              // without a retry.
              Logger.DoLog("ElectricalEntityDiode(): Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
        }
      }
    }
    /// <summary>
    /// Runs the same create-and-load retry loop as the parameterless constructor, but the base is
    /// bound to the given session. The Create call therefore goes to that session's channel and
    /// server.
    /// </summary>
    public ElectricalEntityDiode(Session session) :
      base(session)
    {
      using(new Log4NetRuntimeContextScope("ElectricalEntityDiode(ProxyArch.Session session)"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting ElectricalEntityDiode()");
        }

        int retryCount = 0;

        lock(LockObject)
        {
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                continue;
              }

              // GetChannel resolves the channel from this session, so the new object is created on
              // the adapter that belongs to the session passed in.
              LoadData(GetChannel().Create());
              SessionInstance.IsServiceAlive = true;

              break;
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("ElectricalEntityDiode(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
        }
      }
    }

    /// <summary>
    /// Builds a proxy from data already received, for example as part of a parent's loaded data,
    /// without any server call. The parent is set before LoadData, so the parent link already
    /// exists when LoadData creates the child proxies with this object as their parent.
    /// </summary>
    internal ElectricalEntityDiode(Contracts.Data.Business.Objects.ElectricalEntityDiode data, IObject parent, Session session)
      : base(session)
    {
      // Unlike the other internal constructors, passes true as the second SetParent argument.
      SetParent(parent, true, true);
      LoadData(data);
      // Registers this object as a sub-object of the server object reached through the parent.
      // This happens last, after the OID and fields are loaded.
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Constructor
    /// </summary>
   internal ElectricalEntityDiode(Contracts.Data.Business.Objects.ElectricalEntityDiode data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
      : base(session)
    {
      // Passes false as the second SetParent argument, where the data-only constructor above
      // passes true.
      SetParent(parent, false, true);
      LoadData(data);
      // Stores the association id after loading. OnUpdatedAssociation sends this id to the server,
      // and the default value is used when no id was given.
      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Constructor
    /// </summary>
    internal ElectricalEntityDiode(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
      : base(session, notificationCreate)
    {
      SetParent(parent, false, true);
      // Sets the object type by hand, because this path never passes through LoadData, which would
      // otherwise set it.
      UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntityDiode);

      // The update part of the notification is optional. Without it, the fields keep their initial
      // values: 0.01, false and no voltage children.
      if (notificationCreate.NotificationUpdate != null)
      {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }

      // Marks the proxy as loaded manually, since LoadData is never called here.
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Constructor
    /// </summary>
    internal ElectricalEntityDiode(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
      : base(session)
    {
      // Creates a loaded but empty proxy for a known association, with no data and no server call.
      // Every field keeps its initializer until notifications fill it.
      SetParent(parent, false, true);
      UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntityDiode);
      _aid = aid;
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }
  #endregion

  #region Load and Reload methods
    /// <summary>
    /// Entry point from the base class with untyped data. Data of any other type fails the `as`
    /// cast and is ignored without an error.
    /// </summary>
    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Contracts.Data.Business.Objects.ElectricalEntityDiode data_impl = data as Contracts.Data.Business.Objects.ElectricalEntityDiode;
      if (data_impl != null)
      {
        LoadData(data_impl);
      }
    }
    /// <summary>
    /// Copies a data transfer object into this proxy under LockObject. It sets the OID and scalars,
    /// reconciles the three child proxies, updates the caches and marks the proxy loaded.
    /// </summary>
    internal void LoadData(Contracts.Data.Business.Objects.ElectricalEntityDiode data)
    {
      lock(LockObject)
      {
        // Resource objects load only once. A later load of a resource object that is already
        // loaded returns at once, so Reload leaves its fields unchanged.
        if (IsLoaded && IsResourceObject)
        {
          return;
        }

        Logger.DoLog("Loading ElectricalEntityDiode with OID: {0}", data.OID_Long);

        // Cleared for the whole load, so IsLoaded becomes true only after every field and child is
        // set. If an exception escapes part way, it stays false.
        IsLoaded = false;

        // A negative OID that appears in the session's map is replaced by the mapped OID before
        // SetOid. For example, if MapOids maps -5 to 1200, the incoming data object itself is
        // changed to 1200, and the proxy and cache both use 1200.
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }

        SetOid(data.OID_Long);
        base.LoadData(data);
        // Adds the proxy to the cache of newly created non-server objects once the OID is final,
        // before the child proxies are built.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
        _fieldMeasuringCurrent = data.MeasuringCurrent;
        _fieldUseCustomMeasuringCurrent = data.UseCustomMeasuringCurrent;

        // A child that already exists is reloaded in place when both its OID and its object type
        // match, so references to it held elsewhere stay valid. Otherwise the helper gets or
        // creates a proxy for the association, and null data clears the field. For example, OID
        // 300 followed by OID 300 reloads the child, while 300 followed by 301 replaces it.
        if (data.ForwardVoltageUpperLimit != null)
        {
          if (_fieldForwardVoltageUpperLimit != null
            && _fieldForwardVoltageUpperLimit.OID_Long == data.ForwardVoltageUpperLimit.OID_Long
            && _fieldForwardVoltageUpperLimit.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.ForwardVoltageUpperLimit.ObjectType_Int)
          {
            _fieldForwardVoltageUpperLimit.LoadData(data.ForwardVoltageUpperLimit);
          }
          else
          {
            _fieldForwardVoltageUpperLimit = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ScaledValueWithTolerances, ScaledValueWithTolerances>(SessionInstance, data.ForwardVoltageUpperLimit, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityDiode_m_spForwardVoltageUpperLimit, false);
          }
        }
        else
        {
          _fieldForwardVoltageUpperLimit = null;
        }

        // Applies the same reuse, replace or clear rule to the lower limit, under its own
        // association id.
        if (data.ForwardVoltageLowerLimit != null)
        {
          if (_fieldForwardVoltageLowerLimit != null
            && _fieldForwardVoltageLowerLimit.OID_Long == data.ForwardVoltageLowerLimit.OID_Long
            && _fieldForwardVoltageLowerLimit.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.ForwardVoltageLowerLimit.ObjectType_Int)
          {
            _fieldForwardVoltageLowerLimit.LoadData(data.ForwardVoltageLowerLimit);
          }
          else
          {
            _fieldForwardVoltageLowerLimit = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ScaledValueWithTolerances, ScaledValueWithTolerances>(SessionInstance, data.ForwardVoltageLowerLimit, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityDiode_m_spForwardVoltageLowerLimit, false);
          }
        }
        else
        {
          _fieldForwardVoltageLowerLimit = null;
        }

        // Applies the same rule to the nominal value, under its own association id.
        if (data.ForwardVoltageNominalValue != null)
        {
          if (_fieldForwardVoltageNominalValue != null
            && _fieldForwardVoltageNominalValue.OID_Long == data.ForwardVoltageNominalValue.OID_Long
            && _fieldForwardVoltageNominalValue.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.ForwardVoltageNominalValue.ObjectType_Int)
          {
            _fieldForwardVoltageNominalValue.LoadData(data.ForwardVoltageNominalValue);
          }
          else
          {
            _fieldForwardVoltageNominalValue = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ScaledValueWithTolerances, ScaledValueWithTolerances>(SessionInstance, data.ForwardVoltageNominalValue, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityDiode_m_spForwardVoltageNominalValue, false);
          }
        }
        else
        {
          _fieldForwardVoltageNominalValue = null;
        }

        // Resource objects are also put in the static non-server cache, matching what
        // OnDeserialization does for them.
        if (IsResourceObject)
        {
          SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
        }
        UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntityDiode);

        // The completion hook receives the raw data after every field and child is set but before
        // IsLoaded turns true.
        OnLoadDataComplete(data);
        IsLoaded = true;
      }
    }

    /// <summary>
    /// Fetches the current server state by OID, parent id and server object id, then passes it to
    /// LoadData, under the same retry loop. For a resource object that is already loaded, LoadData
    /// returns early and nothing changes.
    /// </summary>
    public override void Reload()
    {
      using(new Log4NetRuntimeContextScope("Reload"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting ElectricalEntityDiode.Reload()");
        }

        int retryCount = 0;

        lock(LockObject)
        {
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                continue;
              }

              // Reload_Long looks the object up on the server using all three ids from this proxy.
              Contracts.Data.Business.Objects.ElectricalEntityDiode data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
              LoadData(data);
              SessionInstance.IsServiceAlive = true;

              break;
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("ElectricalEntityDiode.Reload(): Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
        }
      }
    }
  #endregion
    /// <summary>
    /// Forward voltage upper limit.
    /// 
    /// minimum: 0.6
    /// maximum: 1.0
    /// default: null(N/A)
    /// </summary>
    [RangeValue(0.6, 1.0)]
    [Documentation("Forward voltage upper limit.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    public ScaledValueWithTolerances ForwardVoltageUpperLimit
    {
      get
      {
        return _fieldForwardVoltageUpperLimit;
      }
    }
    /// <summary>
    /// Forward voltage lower limit
    /// 
    /// minimum: 0.6
    /// maximum: 1.0
    /// default: null(N/A)
    /// </summary>
    [RangeValue(0.6, 1.0)]
    [Documentation("Forward voltage lower limit")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    public ScaledValueWithTolerances ForwardVoltageLowerLimit
    {
      get
      {
        return _fieldForwardVoltageLowerLimit;
      }
    }
    /// <summary>
    /// Nominal value of the Forward Voltage
    /// 
    /// minimum: 0.6
    /// maximum: 1.0
    /// default: null(N/A)
    /// </summary>
    [RangeValue(0.6, 1.0)]
    [Documentation("Nominal value of the Forward Voltage")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    public ScaledValueWithTolerances ForwardVoltageNominalValue
    {
      get
      {
        return _fieldForwardVoltageNominalValue;
      }
    }
    /// <summary>
    /// Current which is used for measuring in A.
    /// 
    /// unit: [A]
    /// minimum: 0.0005
    /// maximum: 1.0
    /// default: 0.01
    /// </summary>
    [RangeValue(0.0005, 1.0)]
    [DefaultValue(0.01)]
    [Documentation("Current which is used for measuring in A.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double MeasuringCurrent
    {
      get
      {
        return _fieldMeasuringCurrent;
      }
      set
      {
        using(new Log4NetRuntimeContextScope("set_double MeasuringCurrent"))
        {
          // An equal value returns before any transaction, lock or server call. double.Equals
          // treats NaN as equal to NaN, so setting NaN twice is also a no-op.
          if (_fieldMeasuringCurrent.Equals(value))
          {
            return;
          }

          // The transaction scope wraps the server call. If an exception propagates, the scope is
          // disposed without reaching Commit.
          using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            int retryCount = 0;

            lock(LockObject)
            {
              while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    continue;
                  }

                  // The order is server first, then the rollback record, then the local field. If
                  // the server call throws, neither the field nor the rollback record changes. For
                  // example, going from 0.01 to 0.02 sends 0.02, records 0.01 for rollback and
                  // then stores 0.02. The setter itself does not check the RangeValue limits of
                  // 0.0005 to 1.0.
                  GetChannel().set_MeasuringCurrent_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                  // Records the previous value under its property id. IUndo.Undo later reads that
                  // value back from the operation to restore the field.
                  RollbackManager.Set(_fieldMeasuringCurrent, PropertyId.ElectricalEntityDiode_MeasuringCurrent, this);
                  _fieldMeasuringCurrent = value;
                  SessionInstance.IsServiceAlive = true;

                  break;
                }
                catch (CommunicationException e)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (SocketException e)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                  Logger.DoLog("ElectricalEntityDiode:double MeasuringCurrent: Got exception!", Logger.LogLevel.Error, e);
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
    /// Activates the custom measuring current selection.
    /// 
    /// default: false
    /// </summary>
    [DefaultValue(false)]
    [Documentation("Activates the custom measuring current selection.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool UseCustomMeasuringCurrent
    {
      get
      {
        return _fieldUseCustomMeasuringCurrent;
      }
      set
      {
        using(new Log4NetRuntimeContextScope("set_bool UseCustomMeasuringCurrent"))
        {
          // An equal flag returns at once, so no server call and no rollback entry are made.
          if (_fieldUseCustomMeasuringCurrent == value)
          {
            return;
          }

          using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            int retryCount = 0;

            lock(LockObject)
            {
              while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    continue;
                  }

                  // Follows the same order as MeasuringCurrent: server first, then the rollback
                  // record, then the local field. A failed call therefore leaves the proxy
                  // unchanged.
                  GetChannel().set_UseCustomMeasuringCurrent_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                  RollbackManager.Set(_fieldUseCustomMeasuringCurrent, PropertyId.ElectricalEntityDiode_UseCustomMeasuringCurrent, this);
                  _fieldUseCustomMeasuringCurrent = value;
                  SessionInstance.IsServiceAlive = true;

                  break;
                }
                catch (CommunicationException e)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (SocketException e)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                  Logger.DoLog("ElectricalEntityDiode:bool UseCustomMeasuringCurrent: Got exception!", Logger.LogLevel.Error, e);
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
    /// Tells the server that this object's association changed. The stored association id is sent
    /// as an int, together with the ids, under the same retry loop.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      using(new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting ElectricalEntityDiode.OnUpdatedAssociation()");
        }

        int retryCount = 0;

        lock(LockObject)
        {
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                continue;
              }

              GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
              SessionInstance.IsServiceAlive = true;

              break;
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("ElectricalEntityDiode.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
        }
      }
    }

    /// <summary>
    /// Get the service proxy
    /// </summary>
    private IElectricalEntityDiode GetChannel()
    {
      // Resolves the typed service channel from the session by contract name on every call. This
      // object keeps no channel of its own.
      return SessionManager.GetChannel<IElectricalEntityDiode>("IElectricalEntityDiode", SessionInstance);
    }

    #region IProxy Members
    /// <summary>
    /// Exposes the same service channel that the proxy itself uses.
    /// </summary>
    object IProxy.GetProxy()
    {
      return GetChannel();
    }
    #endregion
    /// <summary>
    /// The association id in a create notification selects which voltage child is meant. An
    /// existing child is kept unless it is null or its OID is still 0. Any other association id
    /// goes to the custom hook.
    /// </summary>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
      switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
      {
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityDiode_m_spForwardVoltageUpperLimit:
          if (_fieldForwardVoltageUpperLimit == null || _fieldForwardVoltageUpperLimit.OID_Long == 0)
          {
            _fieldForwardVoltageUpperLimit = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
          }
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityDiode_m_spForwardVoltageLowerLimit:
          if (_fieldForwardVoltageLowerLimit == null || _fieldForwardVoltageLowerLimit.OID_Long == 0)
          {
            _fieldForwardVoltageLowerLimit = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
          }
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityDiode_m_spForwardVoltageNominalValue:
          if (_fieldForwardVoltageNominalValue == null || _fieldForwardVoltageNominalValue.OID_Long == 0)
          {
            _fieldForwardVoltageNominalValue = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
          }
          break;
        default:
          OnCustomProcessCreateNotification(notificationCreate);
          break;
      }
    }

    /// <summary>
    /// Compares the deleted OID against the three children in a fixed order. The first match is
    /// removed from the named server parent's sub-objects, if there is such a parent, the field is
    /// cleared and true is returned. With no match, the result of the custom hook is returned.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      if (_fieldForwardVoltageUpperLimit != null && _fieldForwardVoltageUpperLimit.OID_Long == nDeleteSubObjectOid)
      {
        if (ServerParentNamed != null) { ServerParentNamed.RemoveSubObject(_fieldForwardVoltageUpperLimit); }
        _fieldForwardVoltageUpperLimit = null;
        return true;
      }
      if (_fieldForwardVoltageLowerLimit != null && _fieldForwardVoltageLowerLimit.OID_Long == nDeleteSubObjectOid)
      {
        if (ServerParentNamed != null) { ServerParentNamed.RemoveSubObject(_fieldForwardVoltageLowerLimit); }
        _fieldForwardVoltageLowerLimit = null;
        return true;
      }
      if (_fieldForwardVoltageNominalValue != null && _fieldForwardVoltageNominalValue.OID_Long == nDeleteSubObjectOid)
      {
        if (ServerParentNamed != null) { ServerParentNamed.RemoveSubObject(_fieldForwardVoltageNominalValue); }
        _fieldForwardVoltageNominalValue = null;
        return true;
      }
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    /// <summary>
    /// Applies the packets in order, passing each packet's version and a reference to the field to
    /// SetVersionAndUpdate. Unboxing needs the exact type: a boxed int sent for MeasuringCurrent
    /// throws InvalidCastException, and any packets after it are then not applied.
    /// </summary>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
      foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
      {
        int version = packet.Version;
        switch ((PropertyId)packet.PropertyId_Int)
        {
          case PropertyId.ElectricalEntityDiode_ForwardVoltageUpperLimit:
            SetVersionAndUpdate(PropertyId.ElectricalEntityDiode_ForwardVoltageUpperLimit, version, ref _fieldForwardVoltageUpperLimit, (ScaledValueWithTolerances)packet.NewValue);
            break;
          case PropertyId.ElectricalEntityDiode_ForwardVoltageLowerLimit:
            SetVersionAndUpdate(PropertyId.ElectricalEntityDiode_ForwardVoltageLowerLimit, version, ref _fieldForwardVoltageLowerLimit, (ScaledValueWithTolerances)packet.NewValue);
            break;
          case PropertyId.ElectricalEntityDiode_ForwardVoltageNominalValue:
            SetVersionAndUpdate(PropertyId.ElectricalEntityDiode_ForwardVoltageNominalValue, version, ref _fieldForwardVoltageNominalValue, (ScaledValueWithTolerances)packet.NewValue);
            break;
          case PropertyId.ElectricalEntityDiode_MeasuringCurrent:
            SetVersionAndUpdate(PropertyId.ElectricalEntityDiode_MeasuringCurrent, version, ref _fieldMeasuringCurrent, (double)packet.NewValue);
            break;
          case PropertyId.ElectricalEntityDiode_UseCustomMeasuringCurrent:
            SetVersionAndUpdate(PropertyId.ElectricalEntityDiode_UseCustomMeasuringCurrent, version, ref _fieldUseCustomMeasuringCurrent, (bool)packet.NewValue);
            break;
          default:
            // Property ids that this class does not know are left to the custom hook.
            OnCustomProcessUpdateNotification(packet);
            break;
        }
      }
    }
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      // Widens the int OID to long and delegates, so both overloads share one search.
      return FindObject((long) nOid);
    }

    /// <summary>
    /// Wraps InternalFindObject with logging. The finally block logs found or not found even when
    /// an exception was thrown, in which case result is still null.
    /// </summary>
    public override IObject FindObject(long nOid)
    {
      IObject result = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting ElectricalEntityDiode[{1}]:FindObject({0})", nOid, this.OID_Long);
      }

      try
      {
        result = InternalFindObject(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("ElectricalEntityDiode.FindObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        if (result != null)
        {
          Logger.DoLog("ElectricalEntityDiode[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.OID_Long);
        }
        else
        {
          Logger.DoLog("ElectricalEntityDiode[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
        }
      }

      return result;
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long) nOid);
    }

    /// <summary>
    /// Wraps InternalFindObjectDeep in the same way, inside a logging context scope.
    /// </summary>
    public override IObject FindObjectDeep(long nOid)
    {
      using(new Log4NetRuntimeContextScope("FindObjectDeep"))
      {
        IObject result = null;

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting ElectricalEntityDiode[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
        }

        try
        {
          result = InternalFindObjectDeep(nOid);
        }
        catch (Exception e)
        {
          Logger.DoLog("ElectricalEntityDiode.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
        finally
        {
          if (result != null)
          {
            Logger.DoLog("ElectricalEntityDiode[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.OID_Long);
          }
          else
          {
            Logger.DoLog("ElectricalEntityDiode[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
          }
        }

        return result;
      }
    }

    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      using(new Log4NetRuntimeContextScope("GetChildServerObjects"))
      {
        // A null dictionary is rejected before any logging or traversal, because the finally block
        // reads its Count.
        if (dictServerObjects == null)
        {
          throw new ArgumentNullException("dictServerObjects");
        }

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting ElectricalEntityDiode[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
        }

        try
        {
          // Collected objects are added to the caller's dictionary. The logged count is that
          // dictionary's total size, including any entries it held before the call.
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception e)
        {
          Logger.DoLog("ElectricalEntityDiode.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
        finally
        {
          Logger.DoLog("ElectricalEntityDiode[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
        }
      }
    }

    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      // A null list is rejected at once, with no logging.
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }

      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("ElectricalEntityDiode.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      return FindServerObject((long) nServerObjectId);
    }

    /// <summary>
    /// Wraps InternalFindServerObject with the same found or not-found logging.
    /// </summary>
    public override IObject FindServerObject(long nServerObjectId)
    {
      IObject result = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting ElectricalEntityDiode[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
      }

      try
      {
        result = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception e)
      {
        Logger.DoLog("ElectricalEntityDiode.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        if (result != null)
        {
          Logger.DoLog("ElectricalEntityDiode[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.OID_Long);
        }
        else
        {
          Logger.DoLog("ElectricalEntityDiode[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
        }
      }

      return result;
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long) nOid);
    }
    /// <summary>
    /// Wraps InternalIsReferencedInHierarchy. The result is logged in finally and stays false if an
    /// exception was thrown.
    /// </summary>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      using(new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
      {
        bool result = false;

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting ElectricalEntityDiode[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
        }

        try
        {
          result = InternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception e)
        {
          Logger.DoLog("ElectricalEntityDiode.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
        finally
        {
          Logger.DoLog("ElectricalEntityDiode[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.OID_Long);
        }

        return result;
      }
    }
    /// <summary>
    /// Only the first property of the undo operation is read. The recorded value is written
    /// straight into the local field without calling the server.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
      UndoProperty undoProperty = operation[0];
      PropertyId id = undoProperty.Id;
      object value = undoProperty.Value;
      switch (id)
      {
        case PropertyId.ElectricalEntityDiode_MeasuringCurrent:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMeasuringCurrent + "] Orig Value = [" + value + "].", "Undo");
          object oldMeasuringCurrent = _fieldMeasuringCurrent;
          // The unboxing needs the stored value to be a double, which holds for values recorded by
          // the MeasuringCurrent setter.
          _fieldMeasuringCurrent = (double)value;
          value = oldMeasuringCurrent;
          break;
        case PropertyId.ElectricalEntityDiode_UseCustomMeasuringCurrent:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldUseCustomMeasuringCurrent + "] Orig Value = [" + value + "].", "Undo");
          object oldUseCustomMeasuringCurrent = _fieldUseCustomMeasuringCurrent;
          _fieldUseCustomMeasuringCurrent = (bool)value;
          value = oldUseCustomMeasuringCurrent;
          break;
        default:
          // Property ids without a case here, including the three voltage children, go to the
          // custom undo hook.
          value = OnCustomUndo(id, value);
          break;
      }
    }
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      return InternalFindObject((long) nOid);
    }

    /// <summary>
    /// Searches this object, then each child in the order upper, lower, nominal: first the child's
    /// own OID, then its subtree, and finally the custom hook. The first hit wins, so if a child
    /// shares this object's OID, this object is returned.
    /// </summary>
    public override IObject InternalFindObject(long nOid)
    {
      try
      {
        if (OID_Long == nOid)
        {
          return this;
        }

        IObject internalResult = null;
        if (_fieldForwardVoltageUpperLimit != null)
        {
          if (_fieldForwardVoltageUpperLimit.OID_Long == nOid)
          {
            return _fieldForwardVoltageUpperLimit;
          }
          internalResult = _fieldForwardVoltageUpperLimit.InternalFindObject(nOid);
          if (internalResult != null)
          {
            return internalResult;
          }
        }
        if (_fieldForwardVoltageLowerLimit != null)
        {
          if (_fieldForwardVoltageLowerLimit.OID_Long == nOid)
          {
            return _fieldForwardVoltageLowerLimit;
          }
          internalResult = _fieldForwardVoltageLowerLimit.InternalFindObject(nOid);
          if (internalResult != null)
          {
            return internalResult;
          }
        }
        if (_fieldForwardVoltageNominalValue != null)
        {
          if (_fieldForwardVoltageNominalValue.OID_Long == nOid)
          {
            return _fieldForwardVoltageNominalValue;
          }
          internalResult = _fieldForwardVoltageNominalValue.InternalFindObject(nOid);
          if (internalResult != null)
          {
            return internalResult;
          }
        }
        internalResult = OnInternalFindObject(nOid);
        return internalResult;
      }
      catch (Exception e)
      {
        Logger.DoLog("ElectricalEntityDiode.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      return InternalFindObjectDeep((long) nOid);
    }

    /// <summary>
    /// Follows the same order as InternalFindObject but descends through each child's deep search.
    /// </summary>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        IObject result = null;

        if (OID_Long == nOid)
        {
          return this;
        }

        if (_fieldForwardVoltageUpperLimit != null)
        {
          if (_fieldForwardVoltageUpperLimit.OID_Long == nOid)
          {
            return _fieldForwardVoltageUpperLimit;
          }
          result = _fieldForwardVoltageUpperLimit.InternalFindObjectDeep(nOid);
          if (result != null)
          {
            return result;
          }
        }
        if (_fieldForwardVoltageLowerLimit != null)
        {
          if (_fieldForwardVoltageLowerLimit.OID_Long == nOid)
          {
            return _fieldForwardVoltageLowerLimit;
          }
          result = _fieldForwardVoltageLowerLimit.InternalFindObjectDeep(nOid);
          if (result != null)
          {
            return result;
          }
        }
        if (_fieldForwardVoltageNominalValue != null)
        {
          if (_fieldForwardVoltageNominalValue.OID_Long == nOid)
          {
            return _fieldForwardVoltageNominalValue;
          }
          result = _fieldForwardVoltageNominalValue.InternalFindObjectDeep(nOid);
          if (result != null)
          {
            return result;
          }
        }
        result = OnInternalFindObjectDeep(nOid);
        return result;
      }
      catch (Exception e)
      {
        Logger.DoLog("ElectricalEntityDiode.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      return InternalFindServerObject((long) nServerObjectId);
    }

    /// <summary>
    /// Does not compare this object's own id. It only asks each child in turn and then the hook,
    /// returning the first non-null result.
    /// </summary>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        IObject result = null;
        if (_fieldForwardVoltageUpperLimit != null)
        {
          result = _fieldForwardVoltageUpperLimit.InternalFindServerObject(nServerObjectId);
          if (result != null)
          {
            return result;
          }
        }
        if (_fieldForwardVoltageLowerLimit != null)
        {
          result = _fieldForwardVoltageLowerLimit.InternalFindServerObject(nServerObjectId);
          if (result != null)
          {
            return result;
          }
        }
        if (_fieldForwardVoltageNominalValue != null)
        {
          result = _fieldForwardVoltageNominalValue.InternalFindServerObject(nServerObjectId);
          if (result != null)
          {
            return result;
          }
        }
        result = OnInternalFindServerObject(nServerObjectId);
        return result;
      }
      catch (Exception e)
      {
        Logger.DoLog("ElectricalEntityDiode.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // Increases the level once before visiting the children, so every child receives the
        // caller's level plus one. For example, a call at level 2 passes 3 to each child. The
        // parameter is passed by value, so the caller's level stays unchanged.
        nHierarchyLevel++;
        // Resource children are skipped, so the server objects beneath them are not collected
        // through this diode.
        if (_fieldForwardVoltageUpperLimit != null && _fieldForwardVoltageUpperLimit.IsResourceObject == false)
        {
          _fieldForwardVoltageUpperLimit.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (_fieldForwardVoltageLowerLimit != null && _fieldForwardVoltageLowerLimit.IsResourceObject == false)
        {
          _fieldForwardVoltageLowerLimit.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (_fieldForwardVoltageNominalValue != null && _fieldForwardVoltageNominalValue.IsResourceObject == false)
        {
          _fieldForwardVoltageNominalValue.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("ElectricalEntityDiode.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // Adds this object first, then the children that are neither resource nor named objects,
        // recursively. The list comes out in pre-order with this diode at the front.
        childObjects.Add(this);
        if (_fieldForwardVoltageUpperLimit != null && _fieldForwardVoltageUpperLimit.IsResourceObject == false && _fieldForwardVoltageUpperLimit.IsNamedObject == false)
        {
          _fieldForwardVoltageUpperLimit.InternalGetChildSubObjects(childObjects);
        }
        if (_fieldForwardVoltageLowerLimit != null && _fieldForwardVoltageLowerLimit.IsResourceObject == false && _fieldForwardVoltageLowerLimit.IsNamedObject == false)
        {
          _fieldForwardVoltageLowerLimit.InternalGetChildSubObjects(childObjects);
        }
        if (_fieldForwardVoltageNominalValue != null && _fieldForwardVoltageNominalValue.IsResourceObject == false && _fieldForwardVoltageNominalValue.IsNamedObject == false)
        {
          _fieldForwardVoltageNominalValue.InternalGetChildSubObjects(childObjects);
        }
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("ElectricalEntityDiode.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long) nOid);
    }

    /// <summary>
    /// Returns true if the OID is this object's, a child's, or anywhere in a child's hierarchy,
    /// checked in the order upper, lower, nominal. Otherwise the answer comes from the custom hook.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        if (OID_Long == nOid)
        {
          return true;
        }

        if (_fieldForwardVoltageUpperLimit != null)
        {
          if (_fieldForwardVoltageUpperLimit.OID_Long == nOid)
          {
            return true;
          }
          if (_fieldForwardVoltageUpperLimit.InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldForwardVoltageLowerLimit != null)
        {
          if (_fieldForwardVoltageLowerLimit.OID_Long == nOid)
          {
            return true;
          }
          if (_fieldForwardVoltageLowerLimit.InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldForwardVoltageNominalValue != null)
        {
          if (_fieldForwardVoltageNominalValue.OID_Long == nOid)
          {
            return true;
          }
          if (_fieldForwardVoltageNominalValue.InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("ElectricalEntityDiode.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }
  }
}
