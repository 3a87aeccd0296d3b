namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects 
{
  using Cyretix.As.Oib.Common.Utilities;
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
  using IServiceContract =  Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IClassicProcess;
  using DataContract =  Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClassicProcess;
  using ProxyObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Diagnostics.CodeAnalysis;
  using System.Linq;
  using System.Net.Sockets;
  using System.Runtime.Serialization;
  using System.ServiceModel;


  /// <summary>
  /// Client proxy for a process object held on the server. Every setter writes through to the
  /// server with retries and records a rollback entry. Update notifications and Undo change the
  /// fields directly.
  /// </summary>
  [Serializable()]
  public sealed class ClassicProcess : NonServerObjectBase, IProxy, IDeserializationCallback, IUndo
  {
    #region Fields
    /// <summary>
    /// The Common composition is owned by this process. It is null until loaded, and it is cleared
    /// by LoadData or by a delete notification.
    /// </summary>
    private ClassicCommon _fieldCommon;
    private double _fieldPressure;
    /// <summary>
    /// These initializers are the defaults until LoadData or a notification overwrites them. They
    /// match the DefaultValue attributes on the properties.
    /// </summary>
    private int _fieldPrintDeposits = 1;
    private int _fieldFrontSpeed = 10;
    private int _fieldRearSpeed = 10;
    private double _fieldAdvancedFwdStartSpeed = 100d;
    private double _fieldAdvancedFwdEndSpeed = 100d;
    private double _fieldAdvancedFwdStartPressure = 2d;
    private double _fieldAdvancedFwdEndPressure = 2d;
    private double _fieldAdvancedRwdStartSpeed = 100d;
    private double _fieldAdvancedRwdEndSpeed = 100d;
    private double _fieldAdvancedRwdStartPressure = 2d;
    private double _fieldAdvancedRwdEndPressure = 2d;
    #endregion Fields

    #region Deserialization
    /// <summary>
    /// After binary deserialization, the object is attached to the session used for
    /// deserialization. Resource objects are re-registered in the static cache under their OID
    /// before parent links are restored.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      this.SetSessionInstance(Session.InitializingSessionForDeserialization);
      // With no initializing session, nothing is cached, but parents are still set.
      if ((_session != null) && IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
      }
      this.SetParentsAfterDeserialization();
    }
    #endregion Deserialization


    #region Constructors
    /// <summary>
    /// Default Constructor of the class
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClassicProcess(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public ClassicProcess()
    {
      // This body matches the session constructor except for which session it uses.
      using (new Log4NetRuntimeContextScope("ClassicProcess()"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting ClassicProcess()");
        }

        // Initialize Create retry count
        int nNumberOfTries = 0;

        // Lock Session LockObject so that a new Session can not be initialized while create classic process
        lock (LockObject)
        {
          while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // Check if service is alive
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                //service is not alive, check service is alive
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
              }
              else
              {
                // Call server's Create method
                DataContract data = this.GetChannel().Create();

                // Load Data 
                LoadData(data);
                SessionInstance.IsServiceAlive = true;

                // Exit loop after we are done create classic process
                break;
              }
            }
            catch (CommunicationException proxyServiceModelExc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
            }
            catch (SocketException proxySocketExc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
            }
            catch (Exception ex)
            {
              // Handling other exception
              Logger.DoLog("ClassicProcess(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }

    /// <summary>
    /// Asks the server to create a new process and loads the returned data. If the retries run out,
    /// the object keeps its field defaults and IsLoaded is never set by LoadData.
    /// </summary>
    public ClassicProcess(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
      base(session)
    {
      using (new Log4NetRuntimeContextScope("ClassicProcess(ProxyArch.Session session)"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting ClassicProcess()");
        }

        // Initialize Create retry count
        int nNumberOfTries = 0;

        // Lock Session LockObject so that a new Session can not be initialized while create classic process
        lock (LockObject)
        {
          while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // Check if service is alive
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                //service is not alive, check service is alive
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
              }
              else
              {
                // Call server's Create method
                DataContract data = this.GetChannel().Create();

                // Load Data 
                LoadData(data);
                SessionInstance.IsServiceAlive = true;

                // Exit loop after we are done create classic process
                break;
              }
            }
            catch (CommunicationException proxyServiceModelExc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
            }
            catch (SocketException proxySocketExc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
            }
            catch (Exception ex)
            {
              // Handling other exception
              Logger.DoLog("ClassicProcess(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }

    /// <summary>
    /// Builds the proxy from server data for a child held under a parent. The second SetParent
    /// argument is true here and false in the other internal constructors.
    /// </summary>
    internal ClassicProcess(DataContract data, IObject parent, Session session) : base(session)
    {
      this.SetParent(parent, true, true);
      this.LoadData(data);

      // Add this object to parent's subobject cache.
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Same as the previous constructor, but stores the association id. OnUpdatedAssociation later
    /// sends _aid to the server.
    /// </summary>
    internal ClassicProcess(DataContract data, IObject parent, AssociationId aid, Session session) :  base(session)
    {
      this.SetParent(parent, false, true);
      this.LoadData(data);
      _aid = aid;

      // Add this object to parent's subobject cache.
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Builds the proxy from a create notification. Update packets inside the notification are
    /// applied before IsLoaded is set, so readers never see a loaded object with partial values.
    /// </summary>
    internal ClassicProcess(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
    {
      this.SetParent(parent, false, true);
      this.UpdateObjectType(ObjectType.ClassicProcess);

      // Process the Update Info
      if (notificationCreate.NotificationUpdate != null)
      {
        this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }

      IsLoaded = true;

      // Add this object to parent's subobject cache.
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Builds an empty proxy with defaults from the field initializers. It is marked loaded without
    /// any server data.
    /// </summary>
    internal ClassicProcess(IObject parent, AssociationId aid, Session session) : base(session)
    {
      this.SetParent(parent, false, true);
      this.UpdateObjectType(ObjectType.ClassicProcess);
      _aid = aid;
      IsLoaded = true;

      // Add this object to parent's subobject cache.
      AddToServerObjectSubObjectCache(parent);
    }
    #endregion Constructors

    
    #region Methods

    
    /// <summary>
    /// Data of any other contract type is ignored silently.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      DataContract dataDerived = data as DataContract;
      if (dataDerived != null)
      {
        LoadData(dataDerived);
      }
    }

    /// <summary>
    /// This is called with LockObject held. Constructors, Reload and the retry loops all reach it
    /// inside that same lock, which is re-entrant for the same thread.
    /// </summary>
    internal void LoadData(DataContract data)
    {
      lock (LockObject)
      {
        // Do not load the object if it is a resource object and already loaded
        if ((IsLoaded) && (IsResourceObject))
        {
          return;
        }

        Logger.DoLog("Loading ClassicProcess with OID: {0}", data.OID_Long);

        // Update loaded state
        IsLoaded = false;
        // Negative OIDs are keys in the session's MapOids table. For example, if MapOids maps -3
        // to 4711, data carrying -3 is rewritten to 4711 before SetOid and before it is cached. A
        // negative OID with no entry is kept as is.
        if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }

        // Update the ObjectID
        SetOid(data.OID_Long);

        // Update the parent's immutable properties
        base.LoadData(data);
        // The object is cached under its final OID, so this call must follow the OID remapping and
        // SetOid above.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

        // Attributes
        _fieldPrintDeposits = data.PrintDeposits;
        _fieldFrontSpeed = data.FrontSpeed;
        _fieldRearSpeed = data.RearSpeed;
        _fieldPressure = data.Pressure;
        _fieldAdvancedFwdStartSpeed = data.AdvancedFwdStartSpeed;
        _fieldAdvancedFwdEndSpeed = data.AdvancedFwdEndSpeed;
        _fieldAdvancedFwdStartPressure = data.AdvancedFwdStartPressure;
        _fieldAdvancedFwdEndPressure = data.AdvancedFwdEndPressure;
        _fieldAdvancedRwdStartSpeed = data.AdvancedRwdStartSpeed;
        _fieldAdvancedRwdEndSpeed = data.AdvancedRwdEndSpeed;
        _fieldAdvancedRwdStartPressure = data.AdvancedRwdStartPressure;
        _fieldAdvancedRwdEndPressure = data.AdvancedRwdEndPressure;
      
        // Compositions
        if (data.Common != null)
        {
          // The existing Common proxy is reused only when both the OID and the object type match,
          // so references held by callers stay valid. Otherwise a proxy is fetched or created for
          // the new data.
          if ((_fieldCommon != null) && (_fieldCommon.OID_Long == data.Common.OID_Long) && ((int) _fieldCommon.ObjectType == data.Common.ObjectType_Int))
          {
           _fieldCommon.LoadData(data.Common);
          }
          else
          {
           _fieldCommon = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClassicCommon, ProxyObjects.ClassicCommon>(SessionInstance, data.Common, this, AssociationId.ClassicProcess_m_spCommon, false);
          }
        }
        else
        {
           // Missing Common data clears the composition instead of keeping the old sub-object.
           _fieldCommon = null;
        }
        

        // Resource objects are also registered in the static cache, which deserialization uses as
        // well.
        if (IsResourceObject)
        {
          SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
        }

        // Update Object Type
        this.UpdateObjectType(ObjectType.ClassicProcess);

        // Call the overloaded notification call back
        OnLoadDataComplete(data);

        // Update loaded state
        IsLoaded = true;
      }
    }

    public override void Reload()
    {
      using (new Log4NetRuntimeContextScope("Reload"))
      {
        if (Logger.IsDebugEnabled) 
        {
          Logger.DoLog("Starting ClassicProcess.Reload()");
        }

        // Initialize Reload retry count
        int nNumberOfTries = 0;

        // Lock Session LockObject so that a new Session can not be initialized while reload
        lock (LockObject)
        {
          while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try 
            { 
              // Check if service is alive
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                //service is not alive, check service is alive
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
              }
              else
              {
                // Call client's Reload method
                DataContract data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                
                // Load Data 
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
      
                // Exit loop after we are done reloading
                break;
              }
            }
            catch (CommunicationException proxyServiceModelExc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
            }
            catch (SocketException proxySocketExc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("ClassicProcess.Reload(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }
    #endregion Methods

    #region Properties
        
    
    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]	
    [TypeConverter(typeof(ExpandableObjectConverter))]	
    public ClassicCommon Common
    {
      get { return _fieldCommon; }
    }

    /// <summary>
    /// RangeValue 1 to 50 is declared for PrintDeposits, but the setter does not check it; any int
    /// goes to the server as is.
    /// </summary>
    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]	
    [DefaultValue(1)]	
    [RangeValue(1, 50)]	
    public int PrintDeposits
    {
      get { return _fieldPrintDeposits; }
      set 
      {
        using (new Log4NetRuntimeContextScope("set_int PrintDeposits"))
        {
          // Setting the current value again returns here without a server call, transaction or
          // rollback entry.
          if (_fieldPrintDeposits == value)
          {
            return;
          }

          // Open a transaction scope since we dont know if we are already inside a transaction
          using (var transaction = new TransactionScope(SessionInstance))
          {
            // Initialize set retry count
            int nNumberOfTries = 0;

            // Lock Session LockObject so that a new Session can not be initialized while set PrintDeposits
            lock (LockObject)
            {
              // Only communication and socket failures go through HandleCommunicationError, which
              // receives the try count by ref. Any other exception is logged and rethrown on the
              // first attempt. If the count reaches MaxNumberOfRetryAttempts without success, the
              // loop ends with the field unchanged and execution still reaches transaction.Commit.
              while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                { 
                  // Check if service is alive
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    //service is not alive, check service is alive
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                  }
                  else
                  {
                    // The server is updated before anything local. If this call throws, the catch
                    // blocks run before RollbackManager.Set and the field assignment, so the local
                    // value and the rollback record stay as they were.
                    GetChannel().set_PrintDeposits_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                    // Rollback Manager
                    RollbackManager.Set(_fieldPrintDeposits, PropertyId.ClassicProcess_PrintDeposits, this);
                                                    
                    // Set Attribute locally
                    _fieldPrintDeposits = value;
                    SessionInstance.IsServiceAlive = true;
                  
                    // Exit loop after we are done setting PrintDeposits
                    break;
                  }
                }
                catch (CommunicationException proxyServiceModelExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
                }
                catch (SocketException proxySocketExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("ClassicProcess:int PrintDeposits: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }

            // Let the TransactionScope know that it is Ok to commit the changes.
            // The changes will be committed when the last nested transaction scope
            // is disposed.
            transaction.Commit();
          }
        }
      }
    }


    /// <summary>
    /// RangeValue 2 to 300 is not checked by the setter; the value is sent to the server unchanged.
    /// </summary>
    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]	
    [DefaultValue(10)]	
    [RangeValue(2, 300)]	
    public int FrontSpeed
    {
      get { return _fieldFrontSpeed; }
      set 
      {
        using (new Log4NetRuntimeContextScope("set_int FrontSpeed"))
        {
          if (_fieldFrontSpeed == value)
          {
            return;
          }

          // Open a transaction scope since we dont know if we are already inside a transaction
          using (var transaction = new TransactionScope(SessionInstance))
          {
            // Initialize set retry count
            int nNumberOfTries = 0;

            // Lock Session LockObject so that a new Session can not be initialized while set FrontSpeed
            lock (LockObject)
            {
              while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                { 
                  // Check if service is alive
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    //service is not alive, check service is alive
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                  }
                  else
                  {
                    GetChannel().set_FrontSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                    // Rollback Manager
                    RollbackManager.Set(_fieldFrontSpeed, PropertyId.ClassicProcess_FrontSpeed, this);
                                                    
                    // Set Attribute locally
                    _fieldFrontSpeed = value;
                    SessionInstance.IsServiceAlive = true;
                  
                    // Exit loop after we are done setting FrontSpeed
                    break;
                  }
                }
                catch (CommunicationException proxyServiceModelExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
                }
                catch (SocketException proxySocketExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("ClassicProcess:int FrontSpeed: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }

            // Let the TransactionScope know that it is Ok to commit the changes.
            // The changes will be committed when the last nested transaction scope
            // is disposed.
            transaction.Commit();
          }
        }
      }
    }


    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]	
    [DefaultValue(10)]	
    [RangeValue(2, 300)]	
    public int RearSpeed
    {
      get { return _fieldRearSpeed; }
      set 
      {
        using (new Log4NetRuntimeContextScope("set_int RearSpeed"))
        {
          if (_fieldRearSpeed == value)
          {
            return;
          }

          // Open a transaction scope since we dont know if we are already inside a transaction
          using (var transaction = new TransactionScope(SessionInstance))
          {
            // Initialize set retry count
            int nNumberOfTries = 0;

            // Lock Session LockObject so that a new Session can not be initialized while set RearSpeed
            lock (LockObject)
            {
              while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                { 
                  // Check if service is alive
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    //service is not alive, check service is alive
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                  }
                  else
                  {
                    GetChannel().set_RearSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                    // Rollback Manager
                    RollbackManager.Set(_fieldRearSpeed, PropertyId.ClassicProcess_RearSpeed, this);
                                                    
                    // Set Attribute locally
                    _fieldRearSpeed = value;
                    SessionInstance.IsServiceAlive = true;
                  
                    // Exit loop after we are done setting RearSpeed
                    break;
                  }
                }
                catch (CommunicationException proxyServiceModelExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
                }
                catch (SocketException proxySocketExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("ClassicProcess:int RearSpeed: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }

            // Let the TransactionScope know that it is Ok to commit the changes.
            // The changes will be committed when the last nested transaction scope
            // is disposed.
            transaction.Commit();
          }
        }
      }
    }


    /// <summary>
    /// The default is 0 and the declared range is 0 to 4, neither enforced here. Note that the
    /// field starts at 0 while the advanced pressures start at 2.
    /// </summary>
    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]	
    [DefaultValue(0)]	
    [RangeValue(0, 4)]	
    public double Pressure
    {
      get { return _fieldPressure; }
      set 
      {
        using (new Log4NetRuntimeContextScope("set_double Pressure"))
        {
          // double.Equals treats NaN as equal to NaN, so assigning NaN twice is a no-op. Plain ==
          // would send it again every time.
          if (_fieldPressure.Equals(value))
          {
            return;
          }

          // Open a transaction scope since we dont know if we are already inside a transaction
          using (var transaction = new TransactionScope(SessionInstance))
          {
            // Initialize set retry count
            int nNumberOfTries = 0;

            // Lock Session LockObject so that a new Session can not be initialized while set Pressure
            lock (LockObject)
            {
              while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                { 
                  // Check if service is alive
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    //service is not alive, check service is alive
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                  }
                  else
                  {
                    GetChannel().set_Pressure_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                    // Rollback Manager
                    RollbackManager.Set(_fieldPressure, PropertyId.ClassicProcess_Pressure, this);
                                                    
                    // Set Attribute locally
                    _fieldPressure = value;
                    SessionInstance.IsServiceAlive = true;
                  
                    // Exit loop after we are done setting Pressure
                    break;
                  }
                }
                catch (CommunicationException proxyServiceModelExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
                }
                catch (SocketException proxySocketExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("ClassicProcess:double Pressure: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }

            // Let the TransactionScope know that it is Ok to commit the changes.
            // The changes will be committed when the last nested transaction scope
            // is disposed.
            transaction.Commit();
          }
        }
      }
    }


    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]	
    [DefaultValue(100)]	
    [RangeValue(2, 300)]	
    public double AdvancedFwdStartSpeed
    {
      get { return _fieldAdvancedFwdStartSpeed; }
      set 
      {
        using (new Log4NetRuntimeContextScope("set_double AdvancedFwdStartSpeed"))
        {
          if (_fieldAdvancedFwdStartSpeed.Equals(value))
          {
            return;
          }

          // Open a transaction scope since we dont know if we are already inside a transaction
          using (var transaction = new TransactionScope(SessionInstance))
          {
            // Initialize set retry count
            int nNumberOfTries = 0;

            // Lock Session LockObject so that a new Session can not be initialized while set AdvancedFwdStartSpeed
            lock (LockObject)
            {
              while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                { 
                  // Check if service is alive
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    //service is not alive, check service is alive
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                  }
                  else
                  {
                    GetChannel().set_AdvancedFwdStartSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                    // Rollback Manager
                    RollbackManager.Set(_fieldAdvancedFwdStartSpeed, PropertyId.ClassicProcess_AdvancedFwdStartSpeed, this);
                                                    
                    // Set Attribute locally
                    _fieldAdvancedFwdStartSpeed = value;
                    SessionInstance.IsServiceAlive = true;
                  
                    // Exit loop after we are done setting AdvancedFwdStartSpeed
                    break;
                  }
                }
                catch (CommunicationException proxyServiceModelExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
                }
                catch (SocketException proxySocketExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("ClassicProcess:double AdvancedFwdStartSpeed: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }

            // Let the TransactionScope know that it is Ok to commit the changes.
            // The changes will be committed when the last nested transaction scope
            // is disposed.
            transaction.Commit();
          }
        }
      }
    }


    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]	
    [DefaultValue(100)]	
    [RangeValue(2, 300)]	
    public double AdvancedFwdEndSpeed
    {
      get { return _fieldAdvancedFwdEndSpeed; }
      set 
      {
        using (new Log4NetRuntimeContextScope("set_double AdvancedFwdEndSpeed"))
        {
          if (_fieldAdvancedFwdEndSpeed.Equals(value))
          {
            return;
          }

          // Open a transaction scope since we dont know if we are already inside a transaction
          using (var transaction = new TransactionScope(SessionInstance))
          {
            // Initialize set retry count
            int nNumberOfTries = 0;

            // Lock Session LockObject so that a new Session can not be initialized while set AdvancedFwdEndSpeed
            lock (LockObject)
            {
              while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                { 
                  // Check if service is alive
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    //service is not alive, check service is alive
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                  }
                  else
                  {
                    GetChannel().set_AdvancedFwdEndSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                    // Rollback Manager
                    RollbackManager.Set(_fieldAdvancedFwdEndSpeed, PropertyId.ClassicProcess_AdvancedFwdEndSpeed, this);
                                                    
                    // Set Attribute locally
                    _fieldAdvancedFwdEndSpeed = value;
                    SessionInstance.IsServiceAlive = true;
                  
                    // Exit loop after we are done setting AdvancedFwdEndSpeed
                    break;
                  }
                }
                catch (CommunicationException proxyServiceModelExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
                }
                catch (SocketException proxySocketExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("ClassicProcess:double AdvancedFwdEndSpeed: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }

            // Let the TransactionScope know that it is Ok to commit the changes.
            // The changes will be committed when the last nested transaction scope
            // is disposed.
            transaction.Commit();
          }
        }
      }
    }


    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]	
    [DefaultValue(2)]	
    [RangeValue(0, 4)]	
    public double AdvancedFwdStartPressure
    {
      get { return _fieldAdvancedFwdStartPressure; }
      set 
      {
        using (new Log4NetRuntimeContextScope("set_double AdvancedFwdStartPressure"))
        {
          if (_fieldAdvancedFwdStartPressure.Equals(value))
          {
            return;
          }

          // Open a transaction scope since we dont know if we are already inside a transaction
          using (var transaction = new TransactionScope(SessionInstance))
          {
            // Initialize set retry count
            int nNumberOfTries = 0;

            // Lock Session LockObject so that a new Session can not be initialized while set AdvancedFwdStartPressure
            lock (LockObject)
            {
              while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                { 
                  // Check if service is alive
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    //service is not alive, check service is alive
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                  }
                  else
                  {
                    GetChannel().set_AdvancedFwdStartPressure_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                    // Rollback Manager
                    RollbackManager.Set(_fieldAdvancedFwdStartPressure, PropertyId.ClassicProcess_AdvancedFwdStartPressure, this);
                                                    
                    // Set Attribute locally
                    _fieldAdvancedFwdStartPressure = value;
                    SessionInstance.IsServiceAlive = true;
                  
                    // Exit loop after we are done setting AdvancedFwdStartPressure
                    break;
                  }
                }
                catch (CommunicationException proxyServiceModelExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
                }
                catch (SocketException proxySocketExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("ClassicProcess:double AdvancedFwdStartPressure: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }

            // Let the TransactionScope know that it is Ok to commit the changes.
            // The changes will be committed when the last nested transaction scope
            // is disposed.
            transaction.Commit();
          }
        }
      }
    }


    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]	
    [DefaultValue(2)]	
    [RangeValue(0, 4)]	
    public double AdvancedFwdEndPressure
    {
      get { return _fieldAdvancedFwdEndPressure; }
      set 
      {
        using (new Log4NetRuntimeContextScope("set_double AdvancedFwdEndPressure"))
        {
          if (_fieldAdvancedFwdEndPressure.Equals(value))
          {
            return;
          }

          // Open a transaction scope since we dont know if we are already inside a transaction
          using (var transaction = new TransactionScope(SessionInstance))
          {
            // Initialize set retry count
            int nNumberOfTries = 0;

            // Lock Session LockObject so that a new Session can not be initialized while set AdvancedFwdEndPressure
            lock (LockObject)
            {
              while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                { 
                  // Check if service is alive
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    //service is not alive, check service is alive
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                  }
                  else
                  {
                    GetChannel().set_AdvancedFwdEndPressure_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                    // Rollback Manager
                    RollbackManager.Set(_fieldAdvancedFwdEndPressure, PropertyId.ClassicProcess_AdvancedFwdEndPressure, this);
                                                    
                    // Set Attribute locally
                    _fieldAdvancedFwdEndPressure = value;
                    SessionInstance.IsServiceAlive = true;
                  
                    // Exit loop after we are done setting AdvancedFwdEndPressure
                    break;
                  }
                }
                catch (CommunicationException proxyServiceModelExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
                }
                catch (SocketException proxySocketExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("ClassicProcess:double AdvancedFwdEndPressure: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }

            // Let the TransactionScope know that it is Ok to commit the changes.
            // The changes will be committed when the last nested transaction scope
            // is disposed.
            transaction.Commit();
          }
        }
      }
    }


    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]	
    [DefaultValue(100)]	
    [RangeValue(2, 300)]	
    public double AdvancedRwdStartSpeed
    {
      get { return _fieldAdvancedRwdStartSpeed; }
      set 
      {
        using (new Log4NetRuntimeContextScope("set_double AdvancedRwdStartSpeed"))
        {
          if (_fieldAdvancedRwdStartSpeed.Equals(value))
          {
            return;
          }

          // Open a transaction scope since we dont know if we are already inside a transaction
          using (var transaction = new TransactionScope(SessionInstance))
          {
            // Initialize set retry count
            int nNumberOfTries = 0;

            // Lock Session LockObject so that a new Session can not be initialized while set AdvancedRwdStartSpeed
            lock (LockObject)
            {
              while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                { 
                  // Check if service is alive
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    //service is not alive, check service is alive
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                  }
                  else
                  {
                    GetChannel().set_AdvancedRwdStartSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                    // Rollback Manager
                    RollbackManager.Set(_fieldAdvancedRwdStartSpeed, PropertyId.ClassicProcess_AdvancedRwdStartSpeed, this);
                                                    
                    // Set Attribute locally
                    _fieldAdvancedRwdStartSpeed = value;
                    SessionInstance.IsServiceAlive = true;
                  
                    // Exit loop after we are done setting AdvancedRwdStartSpeed
                    break;
                  }
                }
                catch (CommunicationException proxyServiceModelExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
                }
                catch (SocketException proxySocketExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("ClassicProcess:double AdvancedRwdStartSpeed: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }

            // Let the TransactionScope know that it is Ok to commit the changes.
            // The changes will be committed when the last nested transaction scope
            // is disposed.
            transaction.Commit();
          }
        }
      }
    }


    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]	
    [DefaultValue(100)]	
    [RangeValue(2, 300)]	
    public double AdvancedRwdEndSpeed
    {
      get { return _fieldAdvancedRwdEndSpeed; }
      set 
      {
        using (new Log4NetRuntimeContextScope("set_double AdvancedRwdEndSpeed"))
        {
          if (_fieldAdvancedRwdEndSpeed.Equals(value))
          {
            return;
          }

          // Open a transaction scope since we dont know if we are already inside a transaction
          using (var transaction = new TransactionScope(SessionInstance))
          {
            // Initialize set retry count
            int nNumberOfTries = 0;

            // Lock Session LockObject so that a new Session can not be initialized while set AdvancedRwdEndSpeed
            lock (LockObject)
            {
              while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                { 
                  // Check if service is alive
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    //service is not alive, check service is alive
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                  }
                  else
                  {
                    GetChannel().set_AdvancedRwdEndSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                    // Rollback Manager
                    RollbackManager.Set(_fieldAdvancedRwdEndSpeed, PropertyId.ClassicProcess_AdvancedRwdEndSpeed, this);
                                                    
                    // Set Attribute locally
                    _fieldAdvancedRwdEndSpeed = value;
                    SessionInstance.IsServiceAlive = true;
                  
                    // Exit loop after we are done setting AdvancedRwdEndSpeed
                    break;
                  }
                }
                catch (CommunicationException proxyServiceModelExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
                }
                catch (SocketException proxySocketExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("ClassicProcess:double AdvancedRwdEndSpeed: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }

            // Let the TransactionScope know that it is Ok to commit the changes.
            // The changes will be committed when the last nested transaction scope
            // is disposed.
            transaction.Commit();
          }
        }
      }
    }


    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]	
    [DefaultValue(2)]	
    [RangeValue(0, 4)]	
    public double AdvancedRwdStartPressure
    {
      get { return _fieldAdvancedRwdStartPressure; }
      set 
      {
        using (new Log4NetRuntimeContextScope("set_double AdvancedRwdStartPressure"))
        {
          if (_fieldAdvancedRwdStartPressure.Equals(value))
          {
            return;
          }

          // Open a transaction scope since we dont know if we are already inside a transaction
          using (var transaction = new TransactionScope(SessionInstance))
          {
            // Initialize set retry count
            int nNumberOfTries = 0;

            // Lock Session LockObject so that a new Session can not be initialized while set AdvancedRwdStartPressure
            lock (LockObject)
            {
              while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                { 
                  // Check if service is alive
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    //service is not alive, check service is alive
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                  }
                  else
                  {
                    GetChannel().set_AdvancedRwdStartPressure_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                    // Rollback Manager
                    RollbackManager.Set(_fieldAdvancedRwdStartPressure, PropertyId.ClassicProcess_AdvancedRwdStartPressure, this);
                                                    
                    // Set Attribute locally
                    _fieldAdvancedRwdStartPressure = value;
                    SessionInstance.IsServiceAlive = true;
                  
                    // Exit loop after we are done setting AdvancedRwdStartPressure
                    break;
                  }
                }
                catch (CommunicationException proxyServiceModelExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
                }
                catch (SocketException proxySocketExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("ClassicProcess:double AdvancedRwdStartPressure: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }

            // Let the TransactionScope know that it is Ok to commit the changes.
            // The changes will be committed when the last nested transaction scope
            // is disposed.
            transaction.Commit();
          }
        }
      }
    }


    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]	
    [DefaultValue(2)]	
    [RangeValue(0, 4)]	
    public double AdvancedRwdEndPressure
    {
      get { return _fieldAdvancedRwdEndPressure; }
      set 
      {
        using (new Log4NetRuntimeContextScope("set_double AdvancedRwdEndPressure"))
        {
          if (_fieldAdvancedRwdEndPressure.Equals(value))
          {
            return;
          }

          // Open a transaction scope since we dont know if we are already inside a transaction
          using (var transaction = new TransactionScope(SessionInstance))
          {
            // Initialize set retry count
            int nNumberOfTries = 0;

            // Lock Session LockObject so that a new Session can not be initialized while set AdvancedRwdEndPressure
            lock (LockObject)
            {
              while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                { 
                  // Check if service is alive
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    //service is not alive, check service is alive
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
                  }
                  else
                  {
                    GetChannel().set_AdvancedRwdEndPressure_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                    // Rollback Manager
                    RollbackManager.Set(_fieldAdvancedRwdEndPressure, PropertyId.ClassicProcess_AdvancedRwdEndPressure, this);
                                                    
                    // Set Attribute locally
                    _fieldAdvancedRwdEndPressure = value;
                    SessionInstance.IsServiceAlive = true;
                  
                    // Exit loop after we are done setting AdvancedRwdEndPressure
                    break;
                  }
                }
                catch (CommunicationException proxyServiceModelExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
                }
                catch (SocketException proxySocketExc)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("ClassicProcess:double AdvancedRwdEndPressure: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }

            // Let the TransactionScope know that it is Ok to commit the changes.
            // The changes will be committed when the last nested transaction scope
            // is disposed.
            transaction.Commit();
          }
        }
      }
    }

    #endregion Properties
    #region Methods
    
    /// <summary>
    /// Tells the server that the association of this sub-object changed. It uses the same retry
    /// loop as the setters, without a transaction scope.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
      {
        if (Logger.IsDebugEnabled) 
        {
          Logger.DoLog("Starting ClassicProcess.OnUpdatedAssociation()");
        }

        // Initialize OnUpdatedAssociation retry count
        int nNumberOfTries = 0;

        // Lock Session LockObject so that a new Session can not be initialized while OnUpdatedAssociation
        lock (LockObject)
        {
          while (nNumberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try 
            { 
              // Check if service is alive
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                //service is not alive, check service is alive
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfTries);
              }
              else
              {
                // ServerObjectId is passed both as the first argument and as the third, and the
                // association id is sent as an int.
                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
                SessionInstance.IsServiceAlive = true;
      
                // Exit loop after we are done OnUpdatedAssociation
                break;
              }
            }
            catch (CommunicationException proxyServiceModelExc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxyServiceModelExc, SessionInstance);
            }
            catch (SocketException proxySocketExc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nNumberOfTries, proxySocketExc, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("ClassicProcess.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }


    /// <summary>
    /// A channel is requested from SessionManager on every call, including each retry, so a
    /// reconnected session is picked up between attempts.
    /// </summary>
    private IServiceContract GetChannel()
    {
      return SessionManager.GetChannel<IServiceContract>("IClassicProcess", SessionInstance);
    }
    /// <summary>
    /// Exposes the same service channel the proxy uses, not this object.
    /// </summary>
    object IProxy.GetProxy()
    {
      return this.GetChannel();
    }


    internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      if (notificationCreate.AID_Int == (int) AssociationId.ClassicProcess_m_spCommon)
      {
        // An existing Common with a nonzero OID is kept. A create notification replaces it only
        // when it is missing or has OID 0.
        if ((_fieldCommon == null) || (_fieldCommon.OID_Long == 0))
        {
          _fieldCommon = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyObjects.ClassicCommon>(SessionInstance, notificationCreate, this);
        }
      }
      else
      {
        // Notifications for any other association go to the custom hook.
        OnCustomProcessCreateNotification(notificationCreate);
      }
    }

    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      // Only Common is handled here. The deleted sub-object is also removed from the named server
      // parent, when there is one, before the field is cleared.
      if ((_fieldCommon != null) && (_fieldCommon.OID_Long == nDeleteSubObjectOid))
      {
        if (ServerParentNamed != null)
        {
          ServerParentNamed.RemoveSubObject(_fieldCommon);
        }

        _fieldCommon = null;
        // True tells the caller that the deletion was handled by this object.
        return true;
      }

      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    /// <summary>
    /// Packets are applied in order, so a later packet for the same property wins, subject to the
    /// version checks in SetVersionAndUpdate. The casts assume NewValue is boxed as exactly int or
    /// double; an int boxed where double is expected throws InvalidCastException.
    /// </summary>
    internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      foreach (var packet in notificationUpdate.Packets)
      {
        var version = packet.Version;

        switch((PropertyId) packet.PropertyId_Int)
        { 
          case PropertyId.ClassicProcess_Common:
            // A Common replaced by notification bypasses the OID and type match that LoadData
            // applies.
            SetVersionAndUpdate(PropertyId.ClassicProcess_Common, version, ref _fieldCommon, (ProxyObjects.ClassicCommon) packet.NewValue);
            break;
          case PropertyId.ClassicProcess_PrintDeposits:
            SetVersionAndUpdate(PropertyId.ClassicProcess_PrintDeposits, version, ref _fieldPrintDeposits, (int) packet.NewValue);
            break;
          case PropertyId.ClassicProcess_FrontSpeed:
            SetVersionAndUpdate(PropertyId.ClassicProcess_FrontSpeed, version, ref _fieldFrontSpeed, (int) packet.NewValue);
            break;
          case PropertyId.ClassicProcess_RearSpeed:
            SetVersionAndUpdate(PropertyId.ClassicProcess_RearSpeed, version, ref _fieldRearSpeed, (int) packet.NewValue);
            break;
          case PropertyId.ClassicProcess_Pressure:
            SetVersionAndUpdate(PropertyId.ClassicProcess_Pressure, version, ref _fieldPressure, (double) packet.NewValue);
            break;
          case PropertyId.ClassicProcess_AdvancedFwdStartSpeed:
            SetVersionAndUpdate(PropertyId.ClassicProcess_AdvancedFwdStartSpeed, version, ref _fieldAdvancedFwdStartSpeed, (double) packet.NewValue);
            break;
          case PropertyId.ClassicProcess_AdvancedFwdEndSpeed:
            SetVersionAndUpdate(PropertyId.ClassicProcess_AdvancedFwdEndSpeed, version, ref _fieldAdvancedFwdEndSpeed, (double) packet.NewValue);
            break;
          case PropertyId.ClassicProcess_AdvancedFwdStartPressure:
            SetVersionAndUpdate(PropertyId.ClassicProcess_AdvancedFwdStartPressure, version, ref _fieldAdvancedFwdStartPressure, (double) packet.NewValue);
            break;
          case PropertyId.ClassicProcess_AdvancedFwdEndPressure:
            SetVersionAndUpdate(PropertyId.ClassicProcess_AdvancedFwdEndPressure, version, ref _fieldAdvancedFwdEndPressure, (double) packet.NewValue);
            break;
          case PropertyId.ClassicProcess_AdvancedRwdStartSpeed:
            SetVersionAndUpdate(PropertyId.ClassicProcess_AdvancedRwdStartSpeed, version, ref _fieldAdvancedRwdStartSpeed, (double) packet.NewValue);
            break;
          case PropertyId.ClassicProcess_AdvancedRwdEndSpeed:
            SetVersionAndUpdate(PropertyId.ClassicProcess_AdvancedRwdEndSpeed, version, ref _fieldAdvancedRwdEndSpeed, (double) packet.NewValue);
            break;
          case PropertyId.ClassicProcess_AdvancedRwdStartPressure:
            SetVersionAndUpdate(PropertyId.ClassicProcess_AdvancedRwdStartPressure, version, ref _fieldAdvancedRwdStartPressure, (double) packet.NewValue);
            break;
          case PropertyId.ClassicProcess_AdvancedRwdEndPressure:
            SetVersionAndUpdate(PropertyId.ClassicProcess_AdvancedRwdEndPressure, version, ref _fieldAdvancedRwdEndPressure, (double) packet.NewValue);
            break;
          // Unknown property ids are passed to the custom hook instead of being dropped.
          default:
            OnCustomProcessUpdateNotification(packet);
            break;
        }
      }
    }

    /// <summary>
    /// This method searches for the object with the given server id and returns it. If none of the object exists with that id, it returns null.
    /// </summary>
    /// <param name="nOid">The integer/long OID of the object to find.</param>
    /// <returns>The object with the corresponding OID or null if not found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      return FindObject((long)nOid);
    }

    /// <summary>
    /// This method searches for the object with the given server id and returns it. If none of the object exists with that id, it returns null.
    /// </summary>
    /// <param name="nOid">The integer/long OID of the object to find.</param>
    /// <returns>The object with the corresponding OID or null if not found.</returns>
    public override IObject FindObject(long nOid)
    {
      IObject objectFound = null;

      if (Logger.IsDebugEnabled) 
      {
        Logger.DoLog("Starting ClassicProcess[{1}]:FindObject({0})", nOid, OID_Long);
      }

      try
      {
        objectFound = InternalFindObject(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ClassicProcess.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally 
      {
        // This runs after an exception too, and then logs "did not find".
        if (objectFound != null)
        {
          Logger.DoLog("ClassicProcess[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("ClassicProcess[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
        }
      }
  
      return objectFound;
    }

    /// <summary>
    /// This method searches for the object with the given server id and returns it.
    /// -  If none of the object exists with that server id, it returns null.
    /// -  If none of the child exists, it gets all the child objects recursively by calling server transparent 
    /// </summary>
    /// <param name="nOid">The integer/long OID of the object to find.</param>
    /// <returns>The object with the corresponding OID or null if not found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// This method searches for the object with the given server id and returns it.
    /// -  If none of the object exists with that server id, it returns null.
    /// -  If none of the child exists, it gets all the child objects recursively by calling server transparent 
    /// </summary>
    /// <param name="nOid">The integer/long OID of the object to find.</param>
    /// <returns>The object with the corresponding OID or null if not found.</returns>
    public override IObject FindObjectDeep(long nOid)
    {
      using (new Log4NetRuntimeContextScope("FindObjectDeep"))
      {

        IObject objectFound = null;

        if (Logger.IsDebugEnabled) 
        {
          Logger.DoLog("Starting ClassicProcess[{1}]:FindObjectDeep({0})", nOid, OID_Long);
        }

        try
        {
          objectFound = InternalFindObjectDeep(nOid);
        }
        catch (Exception ex)
        {
          Logger.DoLog("ClassicProcess.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally 
        {
          if (objectFound != null)
          {
            Logger.DoLog("ClassicProcess[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
          }
          else
          {
            Logger.DoLog("ClassicProcess[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
          }
        }
  
        return objectFound;
      }
    }

    /// <summary>
    /// Recursive function to call the proper hierarchy building methods to get current objects 
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">Only get the children whose data is already loaded and is not forced to load</param>
    /// <param name="nHierarchyLevel">Level of the hierarchy</param>
    /// <param name="dictServerObjects">The Dictionary which contains the server parents and there corresponding child count</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
      {

        // The null check runs before logging, because the finally block reads
        // dictServerObjects.Count.
        if (dictServerObjects == null)
        {
          throw new ArgumentNullException("dictServerObjects");
        }

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting ClassicProcess[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
        }

        try
        {
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception ex)
        {
          Logger.DoLog("ClassicProcess.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          // This runs even after an exception and reports the dictionary size at that point.
          Logger.DoLog("ClassicProcess[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
        }
      }
    }

    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      // A null list is rejected here; InternalGetChildSubObjects itself does not check for null.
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
        Logger.DoLog("ClassicProcess.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// This method is used to retrieve the Process Data object from the cache 
    /// </summary>
    /// <param name="nServerObjectId">Server object identification number</param>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      return FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// This method is used to retrieve the Process Data object from the cache 
    /// </summary>
    /// <param name="nServerObjectId">Server object identification number</param>
    public override IObject FindServerObject(long nServerObjectId)
    {
      IObject objectFound = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting ClassicProcess[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      }

      try
      {
        objectFound = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ClassicProcess.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (objectFound != null)
        {
          Logger.DoLog("ClassicProcess[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("ClassicProcess[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
        }
      }

      return objectFound;
    }
   
    /// <summary>
    /// The int overloads only widen to long, so results match the long overloads.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long)nOid);
    }

    public override bool IsReferencedInHierarchy(long nOid)
    {
      using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
      {

        bool bIsReferenced = false;

        if (Logger.IsDebugEnabled) 
        {
          Logger.DoLog("Starting ClassicProcess[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
        }

        try
        {
          bIsReferenced = InternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception ex)
        {
          Logger.DoLog("ClassicProcess.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally 
        {
          Logger.DoLog("ClassicProcess[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
        }
  
        return bIsReferenced;
      }
    }

    /// <summary>
    /// Undo a change.
    /// </summary>
    /// <param name="operation">The operation to Undo.</param>
    void IUndo.Undo(UndoOperation operation)
    {
      // Only the first property of the operation is undone. The Value must be boxed as the
      // property's exact type, and null throws for these cases.
      var undoProp = operation[0];
      var propId = undoProp.Id;
      var value = undoProp.Value;
      switch (propId)
      {
        case PropertyId.ClassicProcess_PrintDeposits:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldPrintDeposits + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          var _origPrintDeposits = _fieldPrintDeposits;
          // The field is written directly: no server call and no rollback entry are made, unlike
          // the property setters.
          _fieldPrintDeposits = (int) value;
          // After the swap, value holds the value from before the undo.
          value = _origPrintDeposits;
          break;
        case PropertyId.ClassicProcess_FrontSpeed:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldFrontSpeed + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          var _origFrontSpeed = _fieldFrontSpeed;
          _fieldFrontSpeed = (int) value;
          value = _origFrontSpeed;
          break;
        case PropertyId.ClassicProcess_RearSpeed:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldRearSpeed + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          var _origRearSpeed = _fieldRearSpeed;
          _fieldRearSpeed = (int) value;
          value = _origRearSpeed;
          break;
        case PropertyId.ClassicProcess_Pressure:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldPressure + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          var _origPressure = _fieldPressure;
          _fieldPressure = (double) value;
          value = _origPressure;
          break;
        case PropertyId.ClassicProcess_AdvancedFwdStartSpeed:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldAdvancedFwdStartSpeed + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          var _origAdvancedFwdStartSpeed = _fieldAdvancedFwdStartSpeed;
          _fieldAdvancedFwdStartSpeed = (double) value;
          value = _origAdvancedFwdStartSpeed;
          break;
        case PropertyId.ClassicProcess_AdvancedFwdEndSpeed:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldAdvancedFwdEndSpeed + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          var _origAdvancedFwdEndSpeed = _fieldAdvancedFwdEndSpeed;
          _fieldAdvancedFwdEndSpeed = (double) value;
          value = _origAdvancedFwdEndSpeed;
          break;
        case PropertyId.ClassicProcess_AdvancedFwdStartPressure:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldAdvancedFwdStartPressure + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          var _origAdvancedFwdStartPressure = _fieldAdvancedFwdStartPressure;
          _fieldAdvancedFwdStartPressure = (double) value;
          value = _origAdvancedFwdStartPressure;
          break;
        case PropertyId.ClassicProcess_AdvancedFwdEndPressure:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldAdvancedFwdEndPressure + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          var _origAdvancedFwdEndPressure = _fieldAdvancedFwdEndPressure;
          _fieldAdvancedFwdEndPressure = (double) value;
          value = _origAdvancedFwdEndPressure;
          break;
        case PropertyId.ClassicProcess_AdvancedRwdStartSpeed:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldAdvancedRwdStartSpeed + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          var _origAdvancedRwdStartSpeed = _fieldAdvancedRwdStartSpeed;
          _fieldAdvancedRwdStartSpeed = (double) value;
          value = _origAdvancedRwdStartSpeed;
          break;
        case PropertyId.ClassicProcess_AdvancedRwdEndSpeed:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldAdvancedRwdEndSpeed + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          var _origAdvancedRwdEndSpeed = _fieldAdvancedRwdEndSpeed;
          _fieldAdvancedRwdEndSpeed = (double) value;
          value = _origAdvancedRwdEndSpeed;
          break;
        case PropertyId.ClassicProcess_AdvancedRwdStartPressure:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldAdvancedRwdStartPressure + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          var _origAdvancedRwdStartPressure = _fieldAdvancedRwdStartPressure;
          _fieldAdvancedRwdStartPressure = (double) value;
          value = _origAdvancedRwdStartPressure;
          break;
        case PropertyId.ClassicProcess_AdvancedRwdEndPressure:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldAdvancedRwdEndPressure + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          var _origAdvancedRwdEndPressure = _fieldAdvancedRwdEndPressure;
          _fieldAdvancedRwdEndPressure = (double) value;
          value = _origAdvancedRwdEndPressure;
          break;
        default:
          // Properties not listed above go to the custom undo hook.
          value = OnCustomUndo(propId, value);
          break;
      }
    }

    /// <summary>
    /// This method searches for the Process Data given server id in itself. Returns itself if it has the given server Id.
    /// </summary>
    /// <param name="nOid">Process Data Server object identification number.</param>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      return InternalFindObject((long)nOid);
    }

    /// <summary>
    /// This method searches for the Process Data given server id in itself. Returns itself if it has the given server Id.
    /// </summary>
    /// <param name="nOid">Process Data Server object identification number.</param>
    public override IObject InternalFindObject(long nOid)
    {
      try
      {
        // Search order is this object, then Common, then Common's subtree, then the custom hook.
        // The first match wins.
        if (OID_Long == nOid)
        {
          return this;
        }
          
        IObject childObject = null;
          // Check if we are on track for fieldCommon kind of object
        if (_fieldCommon != null)
        {
          if (_fieldCommon.OID_Long == nOid)
          {
            return _fieldCommon;
          }
          else
          {
            childObject = ((InternalIObject)_fieldCommon).InternalFindObject(nOid);
            if (childObject != null)
            {
              return childObject;
            }
          }
        }

        childObject = OnInternalFindObject(nOid);
        return childObject;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ClassicProcess.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <param name="nOid">The integer/long object id to find</param>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      return InternalFindObjectDeep((long)nOid);
    }

    /// <param name="nOid">The integer/long object id to find</param>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        // Initialize the object aggregation
        IObject childObjects = null;
        // Check if we have OID first
        if (OID_Long == nOid)
        {
          return this;
        }
        // Check if we are on track for fieldCommon kind of object
        if (_fieldCommon != null)
        {
          if (_fieldCommon.OID_Long == nOid)
          {
            return _fieldCommon;
          }
          else
          {
            childObjects = ((InternalIObject)_fieldCommon).InternalFindObjectDeep(nOid);
            if (childObjects != null)
            {
              return childObjects;
            }
          }
        }

        childObjects = OnInternalFindObjectDeep(nOid);
        return childObjects;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ClassicProcess.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// This object's own id is not compared here; only Common's subtree and the custom hook are
    /// searched.
    /// </summary>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        IObject childObjects = null;
  
        if (_fieldCommon != null)
        {
          childObjects = ((InternalIObject)_fieldCommon).InternalFindServerObject(nServerObjectId);
          if (childObjects != null)
          {
            return childObjects;
          }
        }

        childObjects = OnInternalFindServerObject(nServerObjectId);
        return childObjects;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ClassicProcess.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The level is raised before descending, so Common's children are reported one level below
        // this object. For example, a call at level 2 passes level 3 to Common.
        nHierarchyLevel++;
        
        // A resource Common is not descended into, so shared resources are not collected under
        // this process.
        if ((_fieldCommon != null) && !_fieldCommon.IsResourceObject)
        {
          ((InternalIObject)_fieldCommon).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ClassicProcess.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // This object is added before its children, so the list is in parent-first order.
        childObjects.Add(this);

        // Resource and named Common objects are left out, because they are not owned sub-objects
        // of this process.
        if ((_fieldCommon != null) && !_fieldCommon.IsResourceObject && !_fieldCommon.IsNamedObject)
        {
          ((InternalIObject)_fieldCommon).InternalGetChildSubObjects(childObjects);
        }

        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ClassicProcess.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Check whether this object, or any of its sub objects has OID equal to given OID
    /// </summary>
    /// <param name="nOid">The integer/long OID of the object to find.</param>
    /// <returns>boolean value indicating if this object, or any of its sub objects has OID equal to given OID</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Check whether this object, or any of its sub objects has OID equal to given OID
    /// </summary>
    /// <param name="nOid">The integer/long OID of the object to find.</param>
    /// <returns>boolean value indicating if this object, or any of its sub objects has OID equal to given OID</returns>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        // Check if we have OID first
        if (OID_Long == nOid)
        {
          return true;
        }

        // Check if we are on Common
        if (_fieldCommon != null)
        {
          if (_fieldCommon.OID_Long == nOid)
          {
            return true;
          }
          else if (((InternalIObject)_fieldCommon).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ClassicProcess.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }


    #endregion Methods
  }
}
