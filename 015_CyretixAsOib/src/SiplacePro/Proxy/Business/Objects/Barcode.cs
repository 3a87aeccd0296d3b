using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Defines a barcode considering a defined mask/filter.  A barcode has a filter and a barcode string. A filter only allows certain characters to be set as valid. For each valid character in the barcode string an invalid character can be inserted directly.  By assigning a BarcodeRangeEnd, a range of valid barcode strings is defined.  This feature makes it possible to produce barcodes from the string range defined by BarcodeString to BarcodeRangeEnd.  (This feature is used when automatically producing barcodes).
  ///<para />Class type: <see cref="Barcode"/>
  ///<para />ObjectType: Barcode
  /// </summary>
  [Serializable]
  public sealed class Barcode : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    #region <<--- Group -- [Fields] --->>
    #region <<--- Object Fields --->>
    /// <summary>
    /// Barcode String property field (DataField.Null) -
    /// </summary>
    private string _fieldBarcodeString = "";
    /// <summary>
    /// Barcode Range End property field (DataField.Null) -
    /// </summary>
    private string _fieldBarcodeRangeEnd = "";
    /// <summary>
    /// Filter property field (DataField.Null) -
    /// </summary>
    private string _fieldFilter = "";
    #endregion // <<--- Object Fields --->>
    #endregion // <<--- Group -- [Fields] --->>
    #region <<--- Group -- [CTOR/DTOR] --->>
    /// <summary>
    /// Initializes a new instance of the <see cref="Barcode"/> class.
    /// </summary>
    /// <remarks>
    /// This constructor uses the default proxy session (<see cref="ProxyArch.Session.Instance"/>).
    /// </remarks>
    /// <param name="strFilter">The STR filter.</param>
    /// <param name="strBarcodeRangeEnd">The STR barcode range end.</param>
    /// <param name="strBarcodeString">The STR barcode string.</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Barcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Barcode(string strFilter, string strBarcodeRangeEnd, string strBarcodeString) // <<--- CTOR -- [] --->>
    {
      using (new Log4NetRuntimeContextScope("Barcode")) {
        if (Logger.IsDebugEnabled) {
          Logger.DoLog("Starting Barcode(strFilter,strBarcodeRangeEnd,strBarcodeString)");
        }

        using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
          int retryCount = 0;
          // The session lock is taken before the retry loop and held across every attempt, so
          // ForceCheckAlive can release its own inner lock while this object stays locked. Do not
          // move the lock inside the loop.
          lock (LockObject)         // Higher level lock must be taken before release the inner lock in CheckAlive
          {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                // While the service is marked dead and the session is not initializing, no call is
                // made. ForceCheckAlive advances retryCount by reference, and continue retries, so
                // a dead service uses up attempts instead of looping forever.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
    continue;
                }
                Contracts.Data.Business.Objects.Barcode value = new Contracts.Data.Business.Objects.Barcode();
                // A null argument leaves that field at the contract object's own default rather
                // than writing null, so callers can pass null to skip a field.
                if (strFilter != null) {
                  value.Filter = strFilter;
                }
                if (strBarcodeRangeEnd != null) {
                  value.BarcodeRangeEnd = strBarcodeRangeEnd;
                }
                if (strBarcodeString != null) {
                  value.BarcodeString = strBarcodeString;
                }
                // The server creates the object and returns its data. LoadData then assigns the
                // OID and fills the fields, so the proxy only exists with server-confirmed values.
                LoadData(GetChannel().CreateWithInitialData(value));
                // The service is marked alive only after a call has succeeded, and the loop breaks
                // so the create is not repeated.
                SessionInstance.IsServiceAlive = true;
    break;
              }
              catch (CommunicationException commException) {
                // Communication and socket failures are handed to the helper, which owns the retry
                // count. Any other exception is logged and rethrown at once without a retry.
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketException) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
              }
              catch (Exception ex) {
                Logger.DoLog("Barcode(string strFilter,string strBarcodeRangeEnd,string strBarcodeString): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          // Commit runs only when the loop ends without an exception. A rethrown exception leaves
          // the using block and disposes the scope uncommitted.
          transaction.Commit();
        }
      }
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="Barcode"/> class.
    /// </summary>
    /// <param name="session">The session.</param>
    /// <param name="strFilter">The STR filter.</param>
    /// <param name="strBarcodeRangeEnd">The STR barcode range end.</param>
    /// <param name="strBarcodeString">The STR barcode string.</param>
    public Barcode(string strFilter, string strBarcodeRangeEnd, string strBarcodeString, Session session) : base(session) // <<--- CTOR -- [] --->>
    {
      using (new Log4NetRuntimeContextScope("Barcode")) {
        if (Logger.IsDebugEnabled) {
          Logger.DoLog("Starting Barcode(strFilter,strBarcodeRangeEnd,strBarcodeString)");
        }

        // Same create sequence as the obsolete constructor, but bound to the session passed in
        // through base(session) instead of the default one.
        using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
          int retryCount = 0;
          // The lock must be held before the retry loop, as in the other server calls of this
          // class.
          lock (LockObject)         // Higher level lock must be taken before release the inner lock in CheckAlive
          {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
    continue;
                }
                // Null arguments are skipped, so the contract object's defaults stay for those
                // fields.
                Contracts.Data.Business.Objects.Barcode value = new Contracts.Data.Business.Objects.Barcode();
                if (strFilter != null) {
                  value.Filter = strFilter;
                }
                if (strBarcodeRangeEnd != null) {
                  value.BarcodeRangeEnd = strBarcodeRangeEnd;
                }
                if (strBarcodeString != null) {
                  value.BarcodeString = strBarcodeString;
                }
                // The server creates the object. The returned data, including its OID, is loaded
                // into this proxy inside the same transaction.
                LoadData(GetChannel().CreateWithInitialData(value));
                SessionInstance.IsServiceAlive = true;
    break;
              }
              catch (CommunicationException commException) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketException) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
              }
              catch (Exception ex) {
                Logger.DoLog("Barcode(string strFilter,string strBarcodeRangeEnd,string strBarcodeString, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          transaction.Commit();
        }
      }
    }
    #region <<--- Misc Code -- [CTOR/DTOR] --->>
    #region <<--- Business Rule Checks -- [] --->>
    /// <summary>
    /// These handlers run after a committed server call. Each one reloads through
    /// BusinessRuleReload, because the server may have changed fields other than the one sent.
    /// </summary>
    private void OnSetFilterAtBusinessRuleCheck(int index, string newChar)
    // <<--- Business Rule Checks -- [SetFilterAt] --->>
    {
      BusinessRuleReload();
    }
    private void OnSetFilterValidAtBusinessRuleCheck(int index)
    // <<--- Business Rule Checks -- [SetFilterValidAt] --->>
    {
      BusinessRuleReload();
    }
    private void OnSetFilterInvalidAtBusinessRuleCheck(int index)
    // <<--- Business Rule Checks -- [SetFilterInvalidAt] --->>
    {
      BusinessRuleReload();
    }
    private void OnSetValidNameBusinessRuleCheck(string barcodeString)
    // <<--- Business Rule Checks -- [SetValidName] --->>
    {
      BusinessRuleReload();
    }
    private void OnBusinessRuleCheckSetBarcodeString()
    // <<--- Business Rule Checks -- [BarcodeString::SetString] --->>
    {
      BusinessRuleReload();
    }
    #endregion // <<--- Business Rule Checks --->>
    /// <summary>
    /// Called when this instance has been deserialized.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    void IDeserializationCallback.OnDeserialization(object sender)
    // <<--- IDeserialization -- [] --->>
    {
      // A deserialized object has no live session yet, so it is bound to the session marked for
      // deserialization before anything touches the cache.
      SetSessionInstance(Session.InitializingSessionForDeserialization);
      // Only resource objects go back into the static cache; other objects are not registered
      // here.
      if (_session != null && IsResourceObject) {
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }
      // Parents are restored last, after the session and cache entry exist.
      SetParentsAfterDeserialization();
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="Barcode"/> class.
    /// </summary>
    /// <remarks>
    /// This constructor uses the default proxy session (<see cref="ProxyArch.Session.Instance"/>).
    /// </remarks>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Barcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Barcode() // <<--- CTOR -- [] --->>
    {
      using (new Log4NetRuntimeContextScope("Barcode()")) {
        if (Logger.IsDebugEnabled) {
          Logger.DoLog("Starting Barcode()");
        }

        // No TransactionScope is opened here, unlike the initial-data constructors. Only the bare
        // Create call is retried.
        int retryCount = 0;
        lock (LockObject)       // Higher level lock must be taken before release the inner lock in CheckAlive
        {
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
            try {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                continue;
              }
              // Create takes no field values, so the fields come from whatever defaults the server
              // returns.
              LoadData(GetChannel().Create());
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException commException) {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketException) {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
            }
            catch (Exception ex) {
              Logger.DoLog("Barcode(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }
    /// <summary>
    /// Initializes a new instance of the <see cref="Barcode"/> class.
    /// </summary>
    /// <param name="session">The session.</param>
    public Barcode(Session session) : base(session) // <<--- CTOR -- [] --->>
    {
      using (new Log4NetRuntimeContextScope("Barcode(ProxyArch.Session session)")) {
        if (Logger.IsDebugEnabled) {
          Logger.DoLog("Starting Barcode()");
        }

        // Same as the parameterless constructor, but it uses the session given to base(session).
        int retryCount = 0;
        lock (LockObject)       // Higher level lock must be taken before release the inner lock in CheckAlive
        {
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
            try {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                continue;
              }
              LoadData(GetChannel().Create());
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException commException) {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketException) {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
            }
            catch (Exception ex) {
              Logger.DoLog("Barcode(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }
    /// <summary>
    /// Constructor, which initializes the proxy object from a Barcode data object
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="parent">The parent.</param>
    /// <param name="session">The session.</param>
    internal Barcode(Contracts.Data.Business.Objects.Barcode data, IObject parent, Session session) : base(session) // <<--- CTOR -- [] --->>
    {
      // Builds a proxy from data already fetched, with no server call. The parent is set before
      // LoadData, so loading can see it.
      SetParent(parent, true, true);
      LoadData(data);

      // Add this object to parent's subobject cache (if parent is a Server Object).
      AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Constructor, which initializes the proxy object from a Barcode data object and an AssociationId
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="parent">The parent.</param>
    /// <param name="aid">The aid.</param>
    /// <param name="session">The session.</param>
    internal Barcode(Contracts.Data.Business.Objects.Barcode data, IObject parent, AssociationId aid, Session session) : base(session) // <<--- CTOR -- [] --->>
    {
      SetParent(parent, false, true);
      LoadData(data);
      // _aid is set after LoadData and overrides nothing that LoadData sets.
      _aid = aid;

      // Add this object to parent's subobject cache (if parent is a Server Object).
      AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Constructor used by the notification mechanism.
    /// </summary>
    /// <param name="parent">The parent.</param>
    /// <param name="notificationCreate">The NotificationCreate object.</param>
    /// <param name="session">The session.</param>
    internal Barcode(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate) // <<--- CTOR -- [] --->>
    {
      SetParent(parent, false, true);

      // The object type is fixed before the update notification is applied, so the packets are
      // handled as Barcode properties.
      UpdateObjectType(ObjectType.Barcode);

      // A create notification may arrive without field values. In that case the fields keep their
      // initial values.
      if (notificationCreate.NotificationUpdate != null) {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }

      // IsLoaded is set only after the optional update has been applied.
      IsLoaded = true;

      // Add this object to parent's subobject cache (if parent is a Server Object).
      AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Constructor used by the notification mechanism.
    /// </summary>
    /// <param name="parent">The parent.</param>
    /// <param name="aid">The aid.</param>
    /// <param name="session">The session.</param>
    internal Barcode(IObject parent, AssociationId aid, Session session) : base(session) // <<--- CTOR -- [] --->>
    {
      // A notification placeholder with only an association id and no field data. It is still
      // marked loaded.
      SetParent(parent, false, true);

      UpdateObjectType(ObjectType.Barcode);

      _aid = aid;
      IsLoaded = true;

      // Add this object to parent's subobject cache (if parent is a Server Object).
      AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Loads the local data.
    /// </summary>
    /// <param name="data">The data.</param>
    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    // <<--- Datamembers -- [] --->>
    {
      // Data of another contract type is ignored silently, and nothing is loaded.
      Contracts.Data.Business.Objects.Barcode specificData = data as Contracts.Data.Business.Objects.Barcode;
      if (specificData != null) {
        LoadData(specificData);
      }
    }
    /// <summary>
    /// Loads the local data.
    /// </summary>
    /// <param name="data">The data.</param>
    internal void LoadData(Contracts.Data.Business.Objects.Barcode data)
    // <<--- Load -- [LoadData] --->>
    {
      lock (LockObject) {
        // Do not load local data for resource objects.
        if (IsLoaded && IsResourceObject) {
          return;
        }

        Logger.DoLog("Loading Barcode with OID: {0}", data.OID_Long);

        // IsLoaded stays false until every field and cache entry below is updated. Code that reads
        // it in between sees a partly loaded object.
        IsLoaded = false;

        // A negative OID that has an entry in MapOids is replaced by the mapped value before it is
        // stored. The data object itself is changed too.
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }

        // The OID must be set before base.LoadData and before the cache additions below, because
        // both use OID_Long.
        SetOid(data.OID_Long);
        // Calls LoadData on base objects until a subclass (this class) is reached.
        base.LoadData(data);

        // Every loaded barcode is added to the newly created non-server cache under its current
        // OID.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

        #region <<--- LoadData Fields -- [Barcode] --->>
        _fieldBarcodeRangeEnd = data.BarcodeRangeEnd;
        _fieldBarcodeString = data.BarcodeString;
        _fieldFilter = data.Filter;

        #endregion // <<--- LoadData Fields --->>

        #region <<--- Misc Code -- [LoadData] --->>

        // Add this object to the static cache, if it is a static object.
        if (IsResourceObject) {
          // Resource objects are also kept in the static cache so that they survive
          // deserialization lookups.
          SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
        }

        // The object type is set again on every load, and OnLoadDataComplete gets the raw data
        // before the object is marked loaded.
        UpdateObjectType(ObjectType.Barcode);

        OnLoadDataComplete(data);

        IsLoaded = true;

        #endregion // <<--- Misc Code --->>
      }
    }

    /// <summary>
    /// Reloads this instance.
    /// </summary>
    public override void Reload()
    // <<--- ReloadData -- [] --->>
    {
      using (new Log4NetRuntimeContextScope("Reload")) {
        if (Logger.IsDebugEnabled) {
          Logger.DoLog("Starting Barcode.Reload()");
        }

        int retryCount = 0;
        lock (LockObject)       // Higher level lock must be taken before release the inner lock in CheckAlive
        {
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
            try {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
continue;
              }
              // Fetches fresh data by OID, parent id and server object id. LoadData then replaces
              // all three fields, unless this is an already loaded resource object.
              Contracts.Data.Business.Objects.Barcode data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
              LoadData(data);
              SessionInstance.IsServiceAlive = true;
    break;
            }
            catch (CommunicationException commException) {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketException) {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
            }
            catch (Exception ex) {
              Logger.DoLog("Barcode.Reload(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }
    #endregion // <<--- Misc Code -- [CTOR/DTOR] --->>
    #endregion // <<--- Group -- [CTOR/DTOR] --->>
    #region <<--- Group -- [Properties] --->>
    #region <<---Barcode String Propery --->>
    /// <summary>
    /// DataField.Null -
    /// Barcode String - string
    /// </summary>
    [Model(true)]
    public string BarcodeString   // <<--- Property -- [BarcodeString] --->>
    {
      get
      {
        return _fieldBarcodeString;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_string BarcodeString")) {
          // An equal value returns before any transaction, server call or rollback entry, so
          // setting the same string is free.
          if (_fieldBarcodeString.Equals(value)) {
            return;
          }

          using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
            int retryCount = 0;
            lock (LockObject)         // Higher level lock must be taken before release the inner lock in CheckAlive
            {
              while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
    continue;
                  }
                  // The server is updated first. If this call throws, neither the rollback entry
                  // nor the local field is changed.
                  GetChannel().set_BarcodeString_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                  // The old value is recorded for undo before it is overwritten. Swapping these
                  // two lines would record the new value.
                  RollbackManager.Set(_fieldBarcodeString, PropertyId.Barcode_BarcodeString, this);
                  // The local field changes only after the server accepted the value and the
                  // rollback entry exists.
                  _fieldBarcodeString = value;
                  SessionInstance.IsServiceAlive = true;
    break;
                }
                catch (CommunicationException commException) {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                }
                catch (Exception ex) {
                  Logger.DoLog("Barcode:string BarcodeString: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            transaction.Commit();
          }
          // The reload runs after the commit and outside the lock, so it sees the committed state.
          // Only BarcodeString triggers it; the other two setters do not reload.
          OnBusinessRuleCheckSetBarcodeString();
        }
      }
    }
    #endregion // <<---Barcode String Propery --->>
    #region <<---Barcode Range End Propery --->>
    /// <summary>
    /// DataField.Null -
    /// Barcode Range End - string
    /// </summary>
    [RangeValue(40)]
    [DefaultValue("")]
    [PropertyStereoType(PropertyType.Primitive)]
    [Model(true)]
    [Documentation("User can assign a barcode range to a Board.  Thus, all individual boards which have a barcode from this range are manufactured according to the specifications for the board to which this range is assigned")]
    public string BarcodeRangeEnd // <<--- Property -- [BarcodeRangeEnd] --->>
    {
      get
      {
        return _fieldBarcodeRangeEnd;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_string BarcodeRangeEnd")) {
          // An equal value returns early, with no server call and no undo entry.
          if (_fieldBarcodeRangeEnd.Equals(value)) {
            return;
          }

          using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
            int retryCount = 0;
            lock (LockObject)         // Higher level lock must be taken before release the inner lock in CheckAlive
            {
              while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
    continue;
                  }
                  // Server first, then the rollback entry with the old value, then the local
                  // field. A failed call leaves all of them unchanged.
                  GetChannel().set_BarcodeRangeEnd_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                  RollbackManager.Set(_fieldBarcodeRangeEnd, PropertyId.Barcode_BarcodeRangeEnd, this);
                  _fieldBarcodeRangeEnd = value;
                  SessionInstance.IsServiceAlive = true;
    break;
                }
                catch (CommunicationException commException) {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                }
                catch (Exception ex) {
                  Logger.DoLog("Barcode:string BarcodeRangeEnd: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            // Unlike BarcodeString, no business-rule reload follows. Fields the server derives
            // from the range end are not refreshed here.
            transaction.Commit();
          }
        }
      }
    }
    #endregion // <<---Barcode Range End Propery --->>
    #region <<---Filter Propery --->>
    /// <summary>
    /// DataField.Null -
    /// Filter - string
    /// </summary>
    [RangeValue(40)]
    [DefaultValue("")]
    [PropertyStereoType(PropertyType.Primitive)]
    [Model(true)]
    [Documentation("A filter is a pattern through which data is passed.  Use the Filter property to use portions of existing barcodes.  The filter may only contain any combination of 1' and 0's that is equal to the length of the BarcodeString property.")]
    public string Filter // <<--- Property -- [Filter] --->>
    {
      get
      {
        return _fieldFilter;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_string Filter")) {
          // An equal value returns early with no server traffic.
          if (_fieldFilter.Equals(value)) {
            return;
          }

          using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
            int retryCount = 0;
            lock (LockObject)         // Higher level lock must be taken before release the inner lock in CheckAlive
            {
              while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
    continue;
                  }
                  // Server first, then undo record, then local field, in the same order as the
                  // other setters. No reload follows the commit.
                  GetChannel().set_Filter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                  RollbackManager.Set(_fieldFilter, PropertyId.Barcode_Filter, this);
                  _fieldFilter = value;
                  SessionInstance.IsServiceAlive = true;
    break;
                }
                catch (CommunicationException commException) {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                }
                catch (Exception ex) {
                  Logger.DoLog("Barcode:string Filter: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            transaction.Commit();
          }
        }
      }
    }
    #endregion // <<---Filter Propery --->>
    #endregion // <<--- Group -- [Properties] --->>
    #region <<--- Group -- [Methods] --->>
    /// <summary>
    /// Calculates if the specified barcode allowed by the current filter setting and BarcodeRangeEnd.
    /// </summary>
    /// <param name="barcodeString">The barcode string.</param>
    public void SetValidName(string barcodeString)
    // <<--- Messaging Method -- [SetValidName] --->>
    {
      using (new Log4NetRuntimeContextScope("SetValidName_Long")) {
        try {
          string strBarcodeString;

          // The server decides whether the string is allowed, and nothing is stored locally here.
          // The reload afterwards picks up any fields the server changed.
          strBarcodeString = barcodeString;

          using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
            int retryCount = 0;
            lock (LockObject)       // Higher level lock must be taken before release the inner lock in CheckAlive
            {
              // This retry loop has no catch-all of its own. Other exceptions reach the outer
              // catch, get logged and are rethrown before the commit.
              while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                    continue;
                  }
                  GetChannel().SetValidName_Long(OID_Long, ParentId_Long, ServerObjectId, strBarcodeString);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException commException) {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                }
              }
            }
            transaction.Commit();
          }
          // The business-rule reload runs only after a committed call.
          OnSetValidNameBusinessRuleCheck(barcodeString);
        }
        catch (Exception ex) {
          Logger.DoLog("Barcode.SetValidName(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }
    /// <summary>
    /// Gets if the character at the specified index in the barcode is not one of the invalid chars from the filter.
    /// </summary>
    /// <param name="index">The index of the character in the barcode string that needs to be examined.</param>
    /// <param name="pChar">The character returned by the service.</param>
    public void GetIfCharUsed(int index, out string pChar)
    // <<--- Messaging Method -- [GetIfCharUsed] --->>
    {
      using (new Log4NetRuntimeContextScope("GetIfCharUsed_Long")) {
        try {
          int argIndex;
          string arg0;
          string outChar;
          int retryCount;

          argIndex = index;
          outChar = string.Empty;

          // pChar is assigned before the loop, so it holds an empty string if no call succeeds and
          // the method returns without throwing.
          pChar = string.Empty;
          retryCount = 0;
          // A read-only query, so no TransactionScope is opened.
          lock (LockObject)       // Higher level lock must be taken before release the inner lock in CheckAlive
          {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                  continue;
                }
                GetChannel().GetIfCharUsed_Long(OID_Long, ParentId_Long, ServerObjectId, argIndex, out outChar);
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException commException) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException socketException) {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
              }
            }
          }
          arg0 = outChar;
          // The output is copied only after the loop. A retry that failed partway cannot leave a
          // half value in pChar.
          pChar = arg0;
        }
        catch (Exception ex) {
          Logger.DoLog("Barcode.GetIfCharUsed(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }
    /// <summary>
    /// Changes the allowed character at the specified filter index. AlwaysValidChars are not changed
    /// </summary>
    /// <param name="index">The index.</param>
    /// <param name="newChar">The new char.</param>
    public void SetFilterAt(int index, string newChar)
    // <<--- Messaging Method -- [SetFilterAt] --->>
    {
      using (new Log4NetRuntimeContextScope("SetFilterAt_Long")) {
        try {
          int argIndex;
          string argNewChar;

          argIndex = index;
          argNewChar = newChar;

          using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
            int retryCount = 0;
            lock (LockObject)         // Higher level lock must be taken before release the inner lock in CheckAlive
            {
              while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
    continue;
                  }
                  // The server applies the filter change at index, and no local field is touched.
                  // The Filter property only shows the new value after the reload below.
                  GetChannel().SetFilterAt_Long(OID_Long, ParentId_Long, ServerObjectId, argIndex, argNewChar);
                  SessionInstance.IsServiceAlive = true;
    break;
                }
                catch (CommunicationException commException) {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                }
              }
            }
            transaction.Commit();
          }
          // The reload after the commit refreshes Filter and the other fields from the server.
          OnSetFilterAtBusinessRuleCheck(index, newChar);
        }
        catch (Exception ex) {
          Logger.DoLog("Barcode.SetFilterAt(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }
    /// <summary>
    /// Changes a character at the specified filter index into a valid char.
    /// </summary>
    /// <param name="index">The specified filter index.</param>
    public void SetFilterValidAt(int index)
    // <<--- Messaging Method -- [SetFilterValidAt] --->>
    {
      using (new Log4NetRuntimeContextScope("SetFilterValidAt_Long")) {
        try {
          int argIndex;

          argIndex = index;

          using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
            int retryCount = 0;
            lock (LockObject)         // Higher level lock must be taken before release the inner lock in CheckAlive
            {
              while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
    continue;
                  }
                  // Marks the filter position at index as valid on the server only. The local
                  // Filter value is stale until the reload below.
                  GetChannel().SetFilterValidAt_Long(OID_Long, ParentId_Long, ServerObjectId, argIndex);
                  SessionInstance.IsServiceAlive = true;
    break;
                }
                catch (CommunicationException commException) {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                }
              }
            }
            transaction.Commit();
          }
          OnSetFilterValidAtBusinessRuleCheck(index);
        }
        catch (Exception ex) {
          Logger.DoLog("Barcode.SetFilterValidAt(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }
    /// <summary>
    /// Changes a character at the specified filter index into an invalid char.
    /// </summary>
    /// <param name="index">The specified filter index.</param>
    public void SetFilterInvalidAt(int index)
    // <<--- Messaging Method -- [SetFilterInvalidAt] --->>
    {
      using (new Log4NetRuntimeContextScope("SetFilterInvalidAt_Long")) {
        try {
          int argIndex;

          argIndex = index;

          using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
            int retryCount = 0;
            lock (LockObject)         // Higher level lock must be taken before release the inner lock in CheckAlive
            {
              while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
    continue;
                  }
                  // Marks the filter position at index as invalid on the server only. The
                  // following reload brings the local Filter up to date.
                  GetChannel().SetFilterInvalidAt_Long(OID_Long, ParentId_Long, ServerObjectId, argIndex);
                  SessionInstance.IsServiceAlive = true;
    break;
                }
                catch (CommunicationException commException) {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                  ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                }
              }
            }
            transaction.Commit();
          }
          OnSetFilterInvalidAtBusinessRuleCheck(index);
        }
        catch (Exception ex) {
          Logger.DoLog("Barcode.SetFilterInvalidAt(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }
    /// <summary>
    /// Called when [updated association].
    /// </summary>
    protected override void OnUpdatedAssociation()
    // <<--- Datamembers -- [OnUpdatedAssociation] --->>
    {
      using (new Log4NetRuntimeContextScope("OnUpdatedAssociation")) {
        if (Logger.IsDebugEnabled) {
          Logger.DoLog("Starting Barcode.OnUpdatedAssociation()");
        }

        int retryCount = 0;
        lock (LockObject)       // Higher level lock must be taken before release the inner lock in CheckAlive
        {
          while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
            try {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                continue;
              }
              // Reports the current association id to the server. There is no transaction, because
              // the association change is already applied locally.
              GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException commException) {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketException) {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
            }
            catch (Exception ex) {
              Logger.DoLog("Barcode.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }
    #region <<--- Misc Code -- [Methods] --->>
    /// <summary>
    /// Gets the channel.
    /// </summary>
    private IBarcode GetChannel()
    // <<--- Datamembers -- [GetChannel] --->>
    {
      // The channel is looked up each time from the session, so a reconnect in the session manager
      // gets picked up by the next call.
      return SessionManager.GetChannel<IBarcode>("IBarcode", SessionInstance);
    }
    #region <<--- IProxy Members -->>
    object IProxy.GetProxy()
    // <<--- IProxy Members -- [GetProxy] --->>
    {
      return GetChannel();
    }
    #endregion // <<--- IProxy Members --->>
    /// <summary>
    /// Handles processing a Create Notification arriving from the service.
    /// </summary>
    /// <param name="notificationCreate">The Notification Create object.</param>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    // <<--- Notifications -- [ProcessCreateNotification] --->>
    {
      // All create handling is delegated to the custom hook, because Barcode has no sub-object
      // associations of its own in this class.
      int associationId = notificationCreate.AID_Int;

      // Call custom notification helper and return if it was handled.
      OnCustomProcessCreateNotification(notificationCreate);
    }
    /// <summary>
    /// Handles processing of a Delete SubObject Notification arriving from the service.
    /// </summary>
    /// <param name="nDeleteSubObjectOid">The OID of the object being deleted.</param>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    // <<--- Notifications -- [ProcessDeleteSubObjectNotification] --->>
    {
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }
    /// <summary>
    /// Handles an Update Notification arriving from the service.
    /// </summary>
    /// <param name="notificationUpdate">The Notification Update object.</param>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    // <<--- Notifications -- [ProcessUpdateNotification] --->>
    {
      // Each packet updates one property. The version from the packet goes to SetVersionAndUpdate
      // together with the new value.
      foreach (NotificationUpdatePacket packet in notificationUpdate.Packets) {
        int version = packet.Version;

        switch ((PropertyId)packet.PropertyId_Int) {
          case PropertyId.Barcode_BarcodeRangeEnd: // [string BarcodeRangeEnd]
            // No version in GetChannel method since notfications will always have the official version number. (set by next GetChannel method call)
            SetVersionAndUpdate<string>(PropertyId.Barcode_BarcodeRangeEnd, version, ref _fieldBarcodeRangeEnd, (string)(packet.NewValue));
            break;

          case PropertyId.Barcode_BarcodeString: // [string BarcodeString]
            // No version in GetChannel method since notfications will always have the official version number. (set by next GetChannel method call)
            SetVersionAndUpdate<string>(PropertyId.Barcode_BarcodeString, version, ref _fieldBarcodeString, (string)(packet.NewValue));
            break;

          case PropertyId.Barcode_Filter: // [string Filter]
            // No version in GetChannel method since notfications will always have the official version number. (set by next GetChannel method call)
            SetVersionAndUpdate<string>(PropertyId.Barcode_Filter, version, ref _fieldFilter, (string)(packet.NewValue));
            break;

          // Property ids not handled here go to the custom hook, so they are not dropped.
          default:
            OnCustomProcessUpdateNotification(packet);
            break;
        }
      }
    }
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    // <<--- FindObject -- [] --->>
    {
      // Widening an int OID to long cannot lose a value, so the old overload gives the same result
      // as the long one.
      return FindObject((long)nOid);
    }
    public override IObject FindObject(long nOid)
    // <<--- FindObject -- [] --->>
    {
      IObject proxyObject = null;

      if (Logger.IsDebugEnabled) {
        Logger.DoLog("Starting Barcode[{1}]:FindObject({0})", nOid, OID_Long);
      }

      try {
        // The lookup is delegated, and the finally block logs both the hit and the miss, also when
        // an exception passes through.
        proxyObject = InternalFindObject(nOid);
      }
      catch (Exception ex) {
        Logger.DoLog("Barcode.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally {
        if (proxyObject != null) {
          Logger.DoLog("Barcode[{2}].FindObject({0}) found object type: {1}", nOid, proxyObject.GetType().Name, OID_Long);
        }
        else {
          Logger.DoLog("Barcode[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
        }
      }

      return proxyObject;
    }
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long)nOid);
    }
    public override IObject FindObjectDeep(long nOid)
    // <<--- FindObjectDeep -- [] --->>
    {
      using (new Log4NetRuntimeContextScope("FindObjectDeep")) {
        IObject proxyObject = null;

        if (Logger.IsDebugEnabled) {
          Logger.DoLog("Starting Barcode[{1}]:FindObjectDeep({0})", nOid, OID_Long);
        }

        try {
          // Same pattern as FindObject, using the deep search.
          proxyObject = InternalFindObjectDeep(nOid);
        }
        catch (Exception ex) {
          Logger.DoLog("Barcode.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally {
          if (proxyObject != null) {
            Logger.DoLog("Barcode[{2}].FindObjectDeep({0}) found object type: {1}", nOid, proxyObject.GetType().Name, OID_Long);
          }
          else {
            Logger.DoLog("Barcode[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
          }
        }

        return proxyObject;
      }
    }
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    // <<--- GetChildServerObjects -- [] --->>
    {
      using (new Log4NetRuntimeContextScope("GetChildServerObjects")) {
        // The dictionary is checked before any logging, because the finally block reads its Count.
        if (dictServerObjects == null) {
          throw new ArgumentNullException("dictServerObjects");
        }
        if (Logger.IsDebugEnabled) {
          Logger.DoLog("Starting Barcode[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
        }

        try {
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception ex) {
          Logger.DoLog("Barcode.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally {
          // The count covers the whole dictionary, including entries the caller added before this
          // call.
          Logger.DoLog("Barcode[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
        }
      }
    }
    public override void GetChildSubObjects(List<IObject> childObjects)
    // <<--- GetChildSubObjects -- [] --->>
    {
      // The list is checked up front; the internal call appends to it.
      if (childObjects == null) {
        throw new ArgumentNullException("childObjects");
      }

      try {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex) {
        Logger.DoLog("Barcode.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      return FindServerObject((long)nServerObjectId);
    }
    public override IObject FindServerObject(long nServerObjectId)
    // <<--- FindServerObject -- [] --->>
    {
      IObject proxyObject = null;

      if (Logger.IsDebugEnabled) {
        Logger.DoLog("Starting Barcode[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      }

      try {
        // A barcode is not itself a server object, so the search is always delegated to the hook.
        proxyObject = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception ex) {
        Logger.DoLog("Barcode.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally {
        if (proxyObject != null) {
          Logger.DoLog("Barcode[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, proxyObject.GetType().Name, OID_Long);
        }
        else {
          Logger.DoLog("Barcode[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
        }
      }

      return proxyObject;
    }
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long)nOid);
    }
    public override bool IsReferencedInHierarchy(long nOid)
    // <<--- IsReferenceInHierarchy -- [] --->>
    {
      using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
        // The result defaults to false, so the finally block logs false when the search throws.
        bool bReferenced = false;

        if (Logger.IsDebugEnabled) {
          Logger.DoLog("Starting Barcode[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
        }

        try {
          bReferenced = InternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception ex) {
          Logger.DoLog("Barcode.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally {
          Logger.DoLog("Barcode[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
        }

        return bReferenced;
      }
    }
    #endregion // <<--- Misc Code -- [Methods] --->>
    #endregion // <<--- Group -- [Methods] --->>

    #region <<--- Group -- [IUndo] --->>

    void IUndo.Undo(UndoOperation operation)
    // <<--- IUndo -- [Undo] --->>
    {
      // Only the first property of the operation is applied. Undo writes the recorded value
      // straight into the field, with no server call and no notification.
      UndoProperty prop = operation[0];
      PropertyId pid = prop.Id;
      object value = prop.Value;
      switch (pid) {
        case PropertyId.Barcode_BarcodeRangeEnd: // [string BarcodeRangeEnd]
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldBarcodeRangeEnd + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

          // Current and recorded values are swapped through a temporary, so the field receives the
          // stored value unchanged, including null.
          string tempBarcodeRangeEnd = _fieldBarcodeRangeEnd;
          _fieldBarcodeRangeEnd = (string)(value);
          value = tempBarcodeRangeEnd;

          break;
        case PropertyId.Barcode_BarcodeString: // [string BarcodeString]
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldBarcodeString + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

          string tempBarcodeString = _fieldBarcodeString;
          _fieldBarcodeString = (string)(value);
          value = tempBarcodeString;

          break;
        case PropertyId.Barcode_Filter: // [string Filter]
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + _fieldFilter + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

          string tempFilter = _fieldFilter;
          _fieldFilter = (string)(value);
          value = tempFilter;

          break;
        default:
          // Property ids this class does not own are passed to the custom undo hook.
          value = OnCustomUndo(pid, value);
          break;
      }
    }

    #endregion // <<--- Group -- [IUndo] --->>

    #region <<--- Group -- [Internal] --->>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    // <<--- Methods -- [InternalFindObject] --->>
    {
      return InternalFindObject((long)nOid);
    }
    public override IObject InternalFindObject(long nOid)
    // <<--- InternalFindObject -- [] --->>
    {
      try {
        // The object matches its own OID first, before the hook searches below it.
        if (OID_Long == nOid) {
          return this;
        }
        return OnInternalFindObject(nOid);
      }
      catch (Exception ex) {
        Logger.DoLog("Barcode.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    // <<--- Methods -- [InternalFindObjectDeep] --->>
    {
      return InternalFindObjectDeep((long)nOid);
    }
    public override IObject InternalFindObjectDeep(long nOid)
    // <<--- InternalFindObjectDeep -- [] --->>
    {
      try {
        if (OID_Long == nOid) {
          return this;
        }
        return OnInternalFindObjectDeep(nOid);
      }
      catch (Exception ex) {
        Logger.DoLog("Barcode.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    // <<--- Methods -- [InternalFindServerObject] --->>
    {
      return InternalFindServerObject((long)nServerObjectId);
    }
    public override IObject InternalFindServerObject(long nServerObjectId)
    // <<--- InternalFindServerObject -- [] --->>
    {
      try {
        // No self-check is made here; the hook handles every server object id.
        return OnInternalFindServerObject(nServerObjectId);
      }
      catch (Exception ex) {
        Logger.DoLog("Barcode.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    // <<--- InternalGetChildServerObjects -- [] --->>
    {
      try {
        // Children are collected one level deeper than this object. For example, a call with level
        // 2 hands level 3 to the hook.
        nHierarchyLevel++;
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex) {
        Logger.DoLog("Barcode.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    // <<--- InternalGetChildSubObjects -- [] --->>
    {
      try {
        // This object is added before its children, so the list is in parent-first order.
        childObjects.Add(this);
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex) {
        Logger.DoLog("Barcode.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    // <<--- Methods -- [InternalIsReferencedInHierarchy] --->>
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }
    public override bool InternalIsReferencedInHierarchy(long nOid)
    // <<--- InternalIsReferencedInHierarchy -- [] --->>
    {
      try {
        // An OID equal to this object's own counts as referenced, without asking the hook.
        if (OID_Long == nOid) {
          return true;
        }

        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex) {
        Logger.DoLog("Barcode.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion // <<--- Group -- [Internal] --->>
  }
}
