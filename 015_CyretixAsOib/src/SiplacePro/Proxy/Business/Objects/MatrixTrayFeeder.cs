/*
 * Mirrors one matrix tray feeder held by a remote service. The constructors ask the service to
 * create the feeder, and LoadData copies the returned data contract into local fields and two
 * tower carrier lists. Later server notifications patch those fields through
 * ProcessUpdateNotification. Every remote call goes through GetChannel while holding LockObject.
 * Most calls sit in a loop bounded by SessionInstance.MaxNumberOfRetryAttempts, and most of those
 * are wrapped in a TransactionScope that commits only when no exception escaped. Setters call the
 * service first, then record the old value with RollbackManager, then store the new value; Undo
 * swaps such values back. The Find and GetChild methods walk this object, both tower lists and the
 * lazily resolved Type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ServiceModel;
using System.ComponentModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Proxy for the MatrixTrayFeeder Server instance
  /// </summary>
  [System.Serializable()]
  public sealed class MatrixTrayFeeder : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, ProxyBiz.Interfaces.IFeeder, IObject, IDeserializationCallback, IProxy, IUndo
  {
    #region Private Fields

    /// <summary>
    /// Carriers of the first tower. LoadData or the internal constructors create this list. Except
    /// for resource objects, the list is wired to the OnTower1Carriers handlers, so each add,
    /// remove, clear, swap or move on it becomes a service call.
    /// </summary>
    private ListProxy<Carrier> _fieldTower1Carriers;
    /// <summary>
    /// These scalar fields are local copies of server state. LoadData fills them, and the setters
    /// change them only after the service call returned. Update notifications and Undo also write
    /// them directly.
    /// </summary>
    private System.Int32 _fieldStartTrack;
    private System.Double _fieldAccelerationZ;
    private System.Boolean _fieldFixed;
    private System.Double _fieldAccelerationY;
    private System.Double _fieldOffsetX;
    private System.Double _fieldOffsetY;
    private System.Double _fieldOffsetZ;
    /// <summary>
    /// Carriers of the second tower. This list is built and wired exactly like the tower 1 list,
    /// but with its own association id and its own OnTower2Carriers handlers.
    /// </summary>
    private ListProxy<Carrier> _fieldTower2Carriers;
    private System.Boolean _fieldMultipleTraysPerLevel;
    /// <summary>
    /// Cache of the resolved feeder type. A null here does not mean that no type is set, because
    /// _fieldTypeId may still hold an OID that the Type getter resolves on demand. LoadData resets
    /// this cache to null on every load.
    /// </summary>
    private MatrixTrayFeederType _fieldType;
    /// <summary>
    /// The field starts as MatrixTray, so a fresh instance reports that value before any data
    /// arrives. LoadData and update notifications replace it, and the property has no setter.
    /// </summary>
    private ProxyBiz.Types.FeederSpecies _fieldSpecies = ProxyBiz.Types.FeederSpecies.MatrixTray;
    /// <summary>
    /// Holds only the OID of the referenced feeder type. The field is readonly, so the same Coupler
    /// instance lives for the whole object and only its OID changes through SetOID.
    /// </summary>
    private readonly Coupler _fieldTypeId = new Coupler();

    #endregion

    #region Public Constructors

    /// <summary>
    /// Constructor that accepts initialized parameters.
    /// </summary>
    /// <param name="dAccelerationZ"></param>
    /// <param name="dAccelerationY"></param>
    /// <param name="bMultipleTraysPerLevel"></param>
    /// <param name="nStartTrack"></param>
    /// <param name="bFixed"></param>
    /// <param name="dOffsetX"></param>
    /// <param name="dOffsetY"></param>
    /// <param name="dOffsetZ"></param>
    /// <param name="objType"></param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MatrixTrayFeeder(double? dAccelerationZ,double? dAccelerationY,bool? bMultipleTraysPerLevel,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.MatrixTrayFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public MatrixTrayFeeder(
      double? dAccelerationZ,
      double? dAccelerationY,
      bool? bMultipleTraysPerLevel,
      int? nStartTrack,
      bool? bFixed,
      double? dOffsetX,
      double? dOffsetY,
      double? dOffsetZ,
      MatrixTrayFeederType objType
      )
    {
      // The runtime context scope tags all log output written inside it and ends when the using
      // block is left, including on exceptions.
      using (new Log4NetRuntimeContextScope("MatrixTrayFeeder"))
      {
        // The debug message is formatted and written only when debug logging is enabled.
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting MatrixTrayFeeder(dAccelerationZ,dAccelerationY,bMultipleTraysPerLevel,nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
        }

        // Every service call of this constructor runs inside one transaction scope on the session.
        // Commit is reached only when the retry loop finished without an exception escaping. A
        // rethrown error therefore disposes the scope without committing it.
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          // nRetry counts attempts. It is passed by reference to the ReliableChannelHelper
          // methods, and those calls are the only code here that can advance it. So whether the
          // while loop ever ends, other than by break or by an exception, depends on them.
          System.Int32 nRetry = 0;
          // Holding LockObject serializes this proxy's service calls and the LoadData that
          // follows. Another thread cannot interleave its own call on this object with the create.
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // When the session has marked the service as not alive and is not initializing,
                // this pass only probes the connection and loops again. The create request is sent
                // on a later pass, once the service counts as alive or while the session is
                // initializing.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
                else
                {
                  // Builds the data contract sent to the service. Each nullable argument is copied
                  // only when it has a value. For example, passing dOffsetX = 12.5 and null for
                  // everything else sends 12.5 as OffsetX and leaves every other member at the
                  // contract's own default.
                  Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder objData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder();
                  if (dAccelerationZ != null)
                  {
                    objData.AccelerationZ = (double)dAccelerationZ;
                  }
                  if (dAccelerationY != null)
                  {
                    objData.AccelerationY = (double)dAccelerationY;
                  }
                  if (bMultipleTraysPerLevel != null)
                  {
                    objData.MultipleTraysPerLevel = (bool)bMultipleTraysPerLevel;
                  }
                  if (nStartTrack != null)
                  {
                    objData.StartTrack = (int)nStartTrack;
                  }
                  if (bFixed != null)
                  {
                    objData.Fixed = (bool)bFixed;
                  }
                  if (dOffsetX != null)
                  {
                    objData.OffsetX = (double)dOffsetX;
                  }
                  if (dOffsetY != null)
                  {
                    objData.OffsetY = (double)dOffsetY;
                  }
                  if (dOffsetZ != null)
                  {
                    objData.OffsetZ = (double)dOffsetZ;
                  }
                  // The type travels as its OID, not as an object. A null objType leaves Type_Long
                  // at the contract default.
                  if (objType != null)
                  {
                    objData.Type_Long = objType.OID_Long;
                  }
                  // The service answers with the data of the created object. LoadData copies it
                  // into the fields and carrier lists, and that also gives this proxy its OID.
                  LoadData(GetChannel().CreateWithInitialData(objData));
                  // A successful call marks the service alive, so later calls skip the probe, and
                  // break leaves the retry loop.
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException ex)
              {
                // Communication and socket failures are handed to the helper together with nRetry,
                // and then the loop tries again. Any other exception type is not retried.
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
              }
              catch (SocketException sex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
              }
              catch (Exception ex)
              {
                // Any other exception is logged with the constructor's signature and rethrown
                // unchanged. Commit is then skipped and the transaction scope is disposed
                // uncommitted.
                Logger.DoLog("MatrixTrayFeeder(double? dAccelerationZ,double? dAccelerationY,bool? bMultipleTraysPerLevel,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.MatrixTrayFeederType objType): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          // If the loop ends because nRetry reached the limit, no exception is raised, LoadData
          // was never called, and Commit still runs.
          transactionScope.Commit();
        }
      }
    }

    /// <summary>
    /// Same creation flow as the obsolete overload, but the session goes to the base class first.
    /// SessionInstance, LockObject and GetChannel therefore all refer to the given session instead
    /// of whatever the parameterless base constructor provides.
    /// </summary>
    public MatrixTrayFeeder(
      double? dAccelerationZ,
      double? dAccelerationY,
      bool? bMultipleTraysPerLevel,
      int? nStartTrack,
      bool? bFixed,
      double? dOffsetX,
      double? dOffsetY,
      double? dOffsetZ,
      MatrixTrayFeederType objType,
      ProxyArch.Objects.Session session
      )
      :
      base(session)
    {
      using (new Log4NetRuntimeContextScope("MatrixTrayFeeder"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting MatrixTrayFeeder(dAccelerationZ,dAccelerationY,bMultipleTraysPerLevel,nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
        }

        // The transaction scope is opened on the session passed in, because the base constructor
        // has already stored it.
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          System.Int32 nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // The liveness check and the create below use the same session, so probing and
                // retrying affect only that session's state.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
                else
                {
                  // Only arguments that carry a value reach the contract. A caller that wants to
                  // keep a server default passes null rather than zero.
                  Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder objData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder();
                  if (dAccelerationZ != null)
                  {
                    objData.AccelerationZ = (double)dAccelerationZ;
                  }
                  if (dAccelerationY != null)
                  {
                    objData.AccelerationY = (double)dAccelerationY;
                  }
                  if (bMultipleTraysPerLevel != null)
                  {
                    objData.MultipleTraysPerLevel = (bool)bMultipleTraysPerLevel;
                  }
                  if (nStartTrack != null)
                  {
                    objData.StartTrack = (int)nStartTrack;
                  }
                  if (bFixed != null)
                  {
                    objData.Fixed = (bool)bFixed;
                  }
                  if (dOffsetX != null)
                  {
                    objData.OffsetX = (double)dOffsetX;
                  }
                  if (dOffsetY != null)
                  {
                    objData.OffsetY = (double)dOffsetY;
                  }
                  if (dOffsetZ != null)
                  {
                    objData.OffsetZ = (double)dOffsetZ;
                  }
                  if (objType != null)
                  {
                    objData.Type_Long = objType.OID_Long;
                  }
                  // LoadData runs under the same lock as the create, so no other call on this
                  // proxy can observe it between creation and load.
                  LoadData(GetChannel().CreateWithInitialData(objData));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
              }
              catch (SocketException sex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("MatrixTrayFeeder(double? dAccelerationZ,double? dAccelerationY,bool? bMultipleTraysPerLevel,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.MatrixTrayFeederType objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          // Commit follows the lock block. Like the other constructors, it is skipped when an
          // exception left the loop.
          transactionScope.Commit();
        }
      }
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Interface-typed view of the feeder type. Reading goes through GetFeederType, then
    /// TrayFeederType, then Type, so it may resolve the type lazily. Writing calls PutFeederType,
    /// which sends the OID to the service and afterwards runs BusinessRuleReload. Unlike the Type
    /// setter, that path does not write _fieldType, _fieldTypeId or a rollback entry.
    /// </summary>
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType IFeederType
    {
      get
      {
        return GetFeederType();
      }
      set
      {
        PutFeederType(value);
      }
    }


    /// <summary>
    /// Walks three parents up the chain. If any link is null the result is null. If the third
    /// ancestor exists but is not a Table, the explicit cast throws InvalidCastException.
    /// </summary>
    public Table TableOwner
    {
      get { return (Table)this.Parent?.Parent?.Parent; }
    }

    /// <summary>
    /// The OnXxxBusinessRuleCheck hooks run after their public method has committed and released
    /// the lock. This one and most of the others ignore their extra arguments, call
    /// BusinessRuleReload and pass proxyReturn through unchanged. The caller therefore gets the
    /// service's own answer.
    /// </summary>
    private Boolean OnAddTrayReserveBusinessRuleCheck(Boolean proxyReturn, TrayReserve pReserve, Int32 lTower, Int32 lLevel, Boolean bFitReserve)
    {
      BusinessRuleReload();
      return proxyReturn;
    }

    /// <summary>
    /// The tower, index and level arguments are not used here. The hook only triggers the reload
    /// and returns the service result.
    /// </summary>
    private Boolean OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck(Boolean proxyReturn, Int32 lTower, Int32 lIndex, Int32 lLevel)
    {
      BusinessRuleReload();
      return proxyReturn;
    }

    /// <summary>
    /// Same pattern as the other hooks: the reserve argument is not inspected, and the result
    /// passes through.
    /// </summary>
    private Boolean OnRemoveTrayReserveBusinessRuleCheck(Boolean proxyReturn, TrayReserve pReserve)
    {
      BusinessRuleReload();
      return proxyReturn;
    }

    /// <summary>
    /// The tower, level, reserve and component arguments are not used; only the reload runs.
    /// </summary>
    private Boolean OnAssignComponentBusinessRuleCheck(Boolean proxyReturn, Int32 lTower, Int32 lLevel, TrayReserve pReserve, Component pComponent)
    {
      BusinessRuleReload();
      return proxyReturn;
    }

    /// <summary>
    /// SetOffset is handled without a reload. The three values are written straight into the offset
    /// fields, bypassing the property setters, so no second service call and no per-property
    /// rollback entry is made. The object is instead registered with RequiresReloadOnRollback for
    /// the case that the session rolls back.
    /// </summary>
    private void OnSetOffsetBusinessRuleCheck(Double dX, Double dY, Double dZ)
    {
      _fieldOffsetX = dX;
      _fieldOffsetY = dY;
      _fieldOffsetZ = dZ;
      SessionInstance.RequiresReloadOnRollback(this);
    }

    /// <summary>
    /// Hooks without a return value follow the same idea: the service changed state, and
    /// BusinessRuleReload runs afterwards.
    /// </summary>
    private void OnSetAllFixedBusinessRuleCheck()
    {
      BusinessRuleReload();
    }

    private void OnPutFeederTypeBusinessRuleCheck(ProxyBiz.Interfaces.IFeederType pFeederType)
    {
      BusinessRuleReload();
    }

    /// <summary>
    /// The source feeder is not touched here; only this feeder runs its reload after the copy.
    /// </summary>
    private void OnCopyComponentsBusinessRuleCheck(ProxyBiz.Interfaces.IFeeder sourceFeeder)
    {
      BusinessRuleReload();
    }

    /// <summary>
    /// The tray reserve, tower and level arguments are not used; proxyReturn is returned unchanged
    /// after the reload.
    /// </summary>
    private Boolean OnMoveTrayToLevelBusinessRuleCheck(Boolean proxyReturn, TrayReserve trayReserve, Int32 nTower, Int32 nToLevel)
    {
      BusinessRuleReload();
      return proxyReturn;
    }

    /// <summary>
    /// Besides this feeder, the passed trayReserveType is reloaded immediately and registered with
    /// RequiresReloadOnRollback. The hook dereferences the argument, so it must be non-null by the
    /// time the hook runs.
    /// </summary>
    private Boolean OnAddTrayReserve2BusinessRuleCheck(Boolean proxyReturn, TrayReserveType trayReserveType, Int32 nTower, Int32 nLevel, Boolean bFitReserve)
    {
      BusinessRuleReload();
      trayReserveType.Reload();
      SessionInstance.RequiresReloadOnRollback(trayReserveType);

      return proxyReturn;
    }
    #endregion Public Methods

    #region ProxyArch.Interfaces.IFeeder Members

    /// <summary>
    /// Responds to the IFeeder.GetFeederType proxy method
    /// </summary>
    /// /// <returns>Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType</returns>
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType GetFeederType()
    {
      // Returns TrayFeederType, which returns Type. The interface view and the typed view
      // therefore always give the same object.
      return this.TrayFeederType;
    }

    #endregion

    #region IDeserialization Members

    /// <summary>
    /// Runs after the serializer has rebuilt the object graph. A session is attached first, because
    /// the cache registration and the parent restoration that follow both come after it.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      // The special deserialization session is attached before any other step, because the
      // following checks read _session.
      SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

      // Only resource objects go into the static cache, keyed by their OID; other deserialized
      // feeders are not cached here.
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
      }

      // Parent links are restored last, after the object is attached to a session and cached.
      SetParentsAfterDeserialization();
    }

    #endregion

    #region Public ProxyBiz.Objects.MatrixTrayFeeder Constructors

    /// <summary>
    /// Default constructor that creates a new instance of the 
    /// ProxyBiz.Objects.MatrixTrayFeeder Server class.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MatrixTrayFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public MatrixTrayFeeder()
    {
      // Asks the service for a blank feeder through Create and loads the reply. This overload
      // relies on the session that the parameterless base constructor sets up.
      using (new Log4NetRuntimeContextScope("MatrixTrayFeeder()"))
      {
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          System.Int32 nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
                else
                {
                  // No initial data is sent, so every property comes back with whatever the
                  // service gives a new feeder.
                  LoadData(GetChannel().Create());
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
              }
              catch (SocketException sex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("MatrixTrayFeeder(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
            // Here Commit runs inside the lock. It is still skipped whenever an exception escapes
            // the loop.
            transactionScope.Commit();
          }
        }
      }
    }

    /// <summary>
    /// Creates a feeder from an existing feeder type: only the type's OID is sent, through
    /// Create_Long. The liveness check, the retry limit and error handling all use initObj's
    /// session, which is read before any call, so initObj must not be null.
    /// </summary>
    public MatrixTrayFeeder(
      MatrixTrayFeederType initObj)
    {
      using (new Log4NetRuntimeContextScope("MatrixTrayFeeder(ProxyBiz.MatrixTrayFeederType initObj)"))
      {
        using (TransactionScope transactionScope = new TransactionScope(initObj.SessionInstance))
        {
          System.Int32 nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < initObj.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref nRetry);
                }
                else
                {
                  // LoadData fills this proxy from the reply, including the type OID that the
                  // service associated with it.
                  LoadData(GetChannel().Create_Long(initObj.OID_Long));
                  initObj.SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, initObj.SessionInstance);
              }
              catch (SocketException sex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, initObj.SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("MatrixTrayFeeder(ProxyBiz.MatrixTrayFeederType initObj): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
            transactionScope.Commit();
          }
        }
      }
    }

    /// <summary>
    /// Same flow as the parameterless constructor, but the session is handed to the base class, so
    /// Create goes through that session's channel.
    /// </summary>
    public MatrixTrayFeeder(ProxyArch.Objects.Session session)
      :
      base(session)
    {
      using (new Log4NetRuntimeContextScope("MatrixTrayFeeder(ProxyArch.Session session)"))
      {
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          System.Int32 nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
                else
                {
                  // A plain Create with no initial values; the reply is loaded under the lock
                  // before the service is marked alive.
                  LoadData(GetChannel().Create());
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
              }
              catch (SocketException sex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("MatrixTrayFeeder(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
            transactionScope.Commit();
          }
        }
      }
    }

    /// <summary>
    /// Like the type-based constructor above, but the given session is stored by the base class.
    /// The retry loop therefore consults this session instead of initObj's.
    /// </summary>
    public MatrixTrayFeeder(
      MatrixTrayFeederType initObj,
      ProxyArch.Objects.Session session
      )
      :
      base(session)
    {
      using (new Log4NetRuntimeContextScope("MatrixTrayFeeder(ProxyBiz.MatrixTrayFeederType initObj, ProxyArch.Session session)"))
      {
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          System.Int32 nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
                else
                {
                  // Only initObj's OID is read, and it is read on every successful pass.
                  LoadData(GetChannel().Create_Long(initObj.OID_Long));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
              }
              catch (SocketException sex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("MatrixTrayFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
            transactionScope.Commit();
          }
        }
      }
    }

    #endregion


    #region Internal ProxyBiz.Objects.MatrixTrayFeeder Constructors

    //This constructor is called with pre-initialized data (typical)
    internal MatrixTrayFeeder(
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder data,
      IObject parent,
      ProxyArch.Objects.Session session
      )
      :
      base(session)
    {
      // The order here is parent first, then data, then registration in the parent's sub-object
      // cache. The cache therefore never receives an instance that is unparented or not yet
      // loaded.
      SetParent(parent, false, true);
      LoadData(data);
      AddToServerObjectSubObjectCache(parent);
    }
    internal MatrixTrayFeeder(
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder data,
      IObject parent,
      AssociationId aid,
      ProxyArch.Objects.Session session
      )
      :
      base(session)
    {
      // Same sequence as the constructor above, with the association id stored between loading and
      // cache registration.
      SetParent(parent, false, true);
      LoadData(data);
      // _aid records which association of the parent holds this feeder. OnUpdatedAssociation later
      // sends it to the service as an Int32.
      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }

    //This constructor is called when an association notification arrives notifying us 
    //of a new MatrixTrayFeeder
    internal MatrixTrayFeeder(
      IObject parent,
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
      ProxyArch.Objects.Session session
      )
      :
      base(session, notificationCreate)
    {
      // This constructor is built from a create notification instead of full data. The base class
      // receives the notification, and any initial property packets are applied through
      // ProcessUpdateNotification. LoadData is never called on this path, so fields that the
      // packets do not mention keep their defaults.
      SetParent(parent, false, true);
      // The object type is set before the packets are processed.
      UpdateObjectType(ObjectType.MatrixTrayFeeder);

      // A create notification may arrive without an update part; then the scalar fields keep their
      // defaults.
      if (notificationCreate.NotificationUpdate != null)
      {
        // This runs before the carrier lists exist, so a packet routed to a custom handler cannot
        // reach a list yet.
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }

      // Both lists are created here, because LoadData does not run on this path. The wired
      // handlers turn every add, remove, clear, swap or move into a service call.
      _fieldTower1Carriers = new ListProxy<Carrier>(SessionInstance, this, AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false, false);
      _fieldTower1Carriers.ListAdding += OnTower1CarriersAdding;
      _fieldTower1Carriers.ListRemoving += OnTower1CarriersRemoving;
      _fieldTower1Carriers.ListClearing += OnTower1CarriersClearing;
      _fieldTower1Carriers.ListSwapping += OnTower1CarriersSwapping;
      _fieldTower1Carriers.ListMoving += OnTower1CarriersMoving;
      _fieldTower2Carriers = new ListProxy<Carrier>(SessionInstance, this, AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false, false);
      _fieldTower2Carriers.ListAdding += OnTower2CarriersAdding;
      _fieldTower2Carriers.ListRemoving += OnTower2CarriersRemoving;
      _fieldTower2Carriers.ListClearing += OnTower2CarriersClearing;
      _fieldTower2Carriers.ListSwapping += OnTower2CarriersSwapping;
      _fieldTower2Carriers.ListMoving += OnTower2CarriersMoving;
      // IsLoaded is set although no full data was fetched, so the object counts as loaded with
      // what the notification supplied.
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    //This constructor is called when a client needs to bootstrap an object.  This
    //can occur by a client from a collection / property request
    internal MatrixTrayFeeder(
      IObject parent,
      AssociationId aid,
      ProxyArch.Objects.Session session
      )
      :
      base(session)
    {
      // Creates an empty shell for a collection or property request: parent, object type, two
      // wired empty lists and the association id. No service call is made and no data is fetched.
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.MatrixTrayFeeder);
      _fieldTower1Carriers = new ListProxy<Carrier>(SessionInstance, this, AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false, false);
      _fieldTower1Carriers.ListAdding += OnTower1CarriersAdding;
      _fieldTower1Carriers.ListRemoving += OnTower1CarriersRemoving;
      _fieldTower1Carriers.ListClearing += OnTower1CarriersClearing;
      _fieldTower1Carriers.ListSwapping += OnTower1CarriersSwapping;
      _fieldTower1Carriers.ListMoving += OnTower1CarriersMoving;
      _fieldTower2Carriers = new ListProxy<Carrier>(SessionInstance, this, AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false, false);
      _fieldTower2Carriers.ListAdding += OnTower2CarriersAdding;
      _fieldTower2Carriers.ListRemoving += OnTower2CarriersRemoving;
      _fieldTower2Carriers.ListClearing += OnTower2CarriersClearing;
      _fieldTower2Carriers.ListSwapping += OnTower2CarriersSwapping;
      _fieldTower2Carriers.ListMoving += OnTower2CarriersMoving;
      // The association id is stored before IsLoaded is set and before the object enters the
      // parent's cache.
      _aid = aid;
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    #endregion

    #region Mandatory ProxyBiz.Objects.MatrixTrayFeeder Overridden Methods

    /// <summary>
    /// This overridden method reloads the the Server object and updates the Remote Data object associated 
    /// with this object.
    /// </summary>
    public override void Reload()
    {
      // Fetches a fresh copy by OID, parent id and server object id and passes it to LoadData. No
      // transaction scope is opened. A loaded resource object is left unchanged, because LoadData
      // returns early for it.
      using (new Log4NetRuntimeContextScope("Reload"))
      {
        Int32 nRetry = 0;

        lock (LockObject)
        {
          while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
              }
              else
              {
                // All three ids identify this feeder to the service; OID_Long alone is not enough
                // for this operation.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder objData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                LoadData(objData);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
            }
            catch (SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
            }
            catch (Exception ex)
            {
              // Only exceptions other than communication or socket errors reach this handler; they
              // are logged and rethrown.
              Logger.DoLog("MatrixTrayFeeder.Reload(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }

    #endregion

    #region Mandatory ProxyBiz.Objects.MatrixTrayFeeder Internal Methods

    /// <summary>
    /// Entry point for generic code that holds only the base data type. Data of any other type, or
    /// null, yields null from the as-cast and is ignored without a message.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder objData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder;

      if (objData != null)
      {
        LoadData(objData);
      }
    }

    /// <summary>
    /// Copies one data contract into this proxy in a fixed order: guard, OID, base data, cache,
    /// scalars, both carrier lists, type reference, static cache, completion hook, and finally
    /// IsLoaded. IsLoaded stays false for the whole copy, so the object only counts as loaded after
    /// everything is in place.
    /// </summary>
    internal void LoadData(
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder data
      )
    {
      lock (LockObject)
      {
        // data must not be null, because its OID is read for this log line before any check.
        Logger.DoLog("Loading MatrixTrayFeeder with OID: {0}", data.OID_Long);

        // A resource object that is already loaded ignores any further data, so neither Reload nor
        // another load can overwrite it.
        if (IsLoaded && IsResourceObject)
        {
          return;
        }

        IsLoaded = false;

        //If this object is loading as a result of a new object being added the data passed here
        //from the server contains a temporary OID.
        //We need to update our cache with our local OID.  This can occur when a this loads data
        //in response to a new tower1Carrier being added
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          // Worked example: a new feeder comes back with OID -3, and MapOids maps -3 to 5120. The
          // data's own OID is rewritten to 5120 before SetOid. A negative OID without a mapping is
          // kept unchanged.
          data.OID_Long = (long)SessionInstance.MapOids[data.OID_Long];
        }
        SetOid(data.OID_Long);

        // The base part is loaded with the already corrected OID, so the base class and this class
        // agree on it.
        base.LoadData(data);
        // The object enters the newly-created cache under its final OID, before the scalar fields
        // and lists are filled.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

        _fieldStartTrack = data.StartTrack;
        _fieldAccelerationZ = data.AccelerationZ;
        _fieldFixed = data.Fixed;
        _fieldAccelerationY = data.AccelerationY;
        _fieldOffsetX = data.OffsetX;
        _fieldOffsetY = data.OffsetY;
        _fieldOffsetZ = data.OffsetZ;
        // Species arrives as an int and is cast to the enum without a range check. A number
        // outside the enum becomes an unnamed enum value instead of an error.
        _fieldSpecies = (ProxyBiz.Types.FeederSpecies)data.Species_Int;
        _fieldMultipleTraysPerLevel = data.MultipleTraysPerLevel;

        // First load, when the list does not exist yet. Resource objects get a plain list with no
        // association id and no handlers attached. All other objects get the association id and
        // the five forwarding handlers.
        if (_fieldTower1Carriers == null)
        {
          if (IsResourceObject)
          {
            _fieldTower1Carriers = new ListProxy<Carrier>(SessionInstance, this, false, false);
          }
          else
          {
            _fieldTower1Carriers = new ListProxy<Carrier>(SessionInstance, this, AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false, false);
            _fieldTower1Carriers.ListAdding += OnTower1CarriersAdding;
            _fieldTower1Carriers.ListRemoving += OnTower1CarriersRemoving;
            _fieldTower1Carriers.ListClearing += OnTower1CarriersClearing;
            _fieldTower1Carriers.ListSwapping += OnTower1CarriersSwapping;
            _fieldTower1Carriers.ListMoving += OnTower1CarriersMoving;
          }

          // Entries go in through AddInternal at index -1, in the order the data lists them. A
          // null list in the data leaves the new list empty.
          if (data.Tower1Carriers != null)
          {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier entry in data.Tower1Carriers)
            {
              // GetOrCreateNonserver returns the carrier proxy for each entry, with the tower 1
              // list as its owner and the matching association id.
              Carrier obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(SessionInstance, entry, _fieldTower1Carriers, AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false);
              _fieldTower1Carriers.AddInternal(obj, -1);
            }
          }
        }
        else if (data.Tower1Carriers != null)
        {
          // Reload of an existing list. GetNewIndexesAndObjects returns, keyed by position in the
          // incoming data, the proxies that can be kept. Example: the list holds A and B, and the
          // data lists A, C, B. If the helper reports positions 0 and 2, A and B are reloaded in
          // place, C is obtained for position 1, and SyncInternal sets the list to A, C, B.
          Dictionary<Int64, Carrier> existingObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(_fieldTower1Carriers, data.Tower1Carriers);
          List<Carrier> objList = new List<Carrier>(data.Tower1Carriers.Count);
          Int32 nCount = 0;

          foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier entry in data.Tower1Carriers)
          {
            Carrier obj = null;

            // A kept proxy is refreshed through its own LoadData, so references held elsewhere
            // stay valid after the reload.
            if (existingObjects.ContainsKey(nCount))
            {
              obj = existingObjects[nCount];
              obj.LoadData(entry);
            }
            else
            {
              // Any position without a kept proxy goes through GetOrCreateNonserver with the same
              // owner and association as on the first load.
              obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(SessionInstance, entry, _fieldTower1Carriers, AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false);
            }

            objList.Add(obj);
            nCount++;
          }
          // SyncInternal receives the complete new order in one call instead of item-by-item
          // edits.
          _fieldTower1Carriers.SyncInternal(objList);
        }
        else
        {
          // A reloaded data contract without a tower 1 list empties the local list through
          // ClearInternal.
          _fieldTower1Carriers.ClearInternal();
        }

        // Tower 2 follows the same three cases as tower 1: create and fill, sync by position, or
        // clear. It uses its own association id and handlers.
        if (_fieldTower2Carriers == null)
        {
          if (IsResourceObject)
          {
            _fieldTower2Carriers = new ListProxy<Carrier>(SessionInstance, this, false, false);
          }
          else
          {
            _fieldTower2Carriers = new ListProxy<Carrier>(SessionInstance, this, AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false, false);
            _fieldTower2Carriers.ListAdding += OnTower2CarriersAdding;
            _fieldTower2Carriers.ListRemoving += OnTower2CarriersRemoving;
            _fieldTower2Carriers.ListClearing += OnTower2CarriersClearing;
            _fieldTower2Carriers.ListSwapping += OnTower2CarriersSwapping;
            _fieldTower2Carriers.ListMoving += OnTower2CarriersMoving;
          }

          if (data.Tower2Carriers != null)
          {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier entry in data.Tower2Carriers)
            {
              Carrier obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(SessionInstance, entry, _fieldTower2Carriers, AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false);
              _fieldTower2Carriers.AddInternal(obj, -1);
            }
          }
        }
        else if (data.Tower2Carriers != null)
        {
          // Positions in this dictionary refer to data.Tower2Carriers only, never to the tower 1
          // data.
          Dictionary<Int64, Carrier> existingObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(_fieldTower2Carriers, data.Tower2Carriers);
          List<Carrier> objList = new List<Carrier>(data.Tower2Carriers.Count);
          Int32 nCount = 0;

          foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier entry in data.Tower2Carriers)
          {
            Carrier obj = null;

            if (existingObjects.ContainsKey(nCount))
            {
              obj = existingObjects[nCount];
              obj.LoadData(entry);
            }
            else
            {
              obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(SessionInstance, entry, _fieldTower2Carriers, AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false);
            }

            objList.Add(obj);
            nCount++;
          }
          _fieldTower2Carriers.SyncInternal(objList);
        }
        else
        {
          // A null tower 2 list in the data clears only the tower 2 list; tower 1 was already
          // handled above.
          _fieldTower2Carriers.ClearInternal();
        }
        // Only the type's OID is stored. _fieldType is set to null so that the Type getter
        // resolves the object again from the new OID on its next access.
        _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
        _fieldType = null;

        // Resource objects are also placed in the static cache. This happens after both lists are
        // built, so the cached instance is complete.
        if (IsResourceObject)
        {
          SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
        }

        UpdateObjectType(ObjectType.MatrixTrayFeeder);
        // OnLoadDataComplete runs before IsLoaded becomes true, so the object still counts as not
        // loaded while the hook runs.
        OnLoadDataComplete(data);
        IsLoaded = true;
      }
    }

    #endregion

    #region LISTPROXY EVENT HANDLERS

    /// <summary>
    /// Raised for a carrier added to tower 1. The carrier's session is validated first, then its
    /// OID is sent inside a transaction. There is no retry loop here, so any error propagates to
    /// the list code and Commit is skipped. The return value is always -1.
    /// </summary>
    private Int64 OnTower1CarriersAdding(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnTower1CarriersAdding"))
      {
        Int64 nOid = -1;

        // Start a TransactionScope using SessionInfo
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          //Validate that this object's IRemoteData.SessionInstance is equal to all objects it contains
          ValidateObjectSessionInstances(args.Item);

          lock (LockObject)
          {
            // The carrier is referenced only by its OID; args.Item must be a Carrier, or the cast
            // throws before the call.
            GetChannel().Tower1CarriersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Carrier)args.Item).OID_Long);
          }
          transactionScope.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// Removal is addressed by position. IndexOf on Tower1Carriers is evaluated when the event is
    /// raised, so the position reflects the list as it stands at that moment.
    /// </summary>
    private Int64 OnTower1CarriersRemoving(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnTower1CarriersRemoving"))
      {
        Int64 nOid = -1;

        // Start a TransactionScope using SessionInstance
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().Tower1CarriersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Tower1Carriers.IndexOf((Carrier)args.Item));
          }
          transactionScope.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// Clearing needs no item data; only the three ids that identify this feeder are sent.
    /// </summary>
    private Int64 OnTower1CarriersClearing(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnTower1CarriersClearing"))
      {
        Int64 nOid = -1;

        // Start a TransactionScope using SessionInstance
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().Tower1CarriersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
          }
          transactionScope.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// Value1 and Value2 from the event arguments are forwarded unchanged, so the service reads
    /// them in the same meaning ListProxy gave them.
    /// </summary>
    private Int64 OnTower1CarriersSwapping(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnTower1CarriersSwapping"))
      {
        Int64 nOid = -1;

        // Start a TransactionScope using SessionInstance
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().Tower1CarriersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
          }
          transactionScope.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// Move uses the same two event values as swap but calls the move operation. The service
    /// applies the order change, with one call per event.
    /// </summary>
    private Int64 OnTower1CarriersMoving(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnTower1CarriersMoving"))
      {
        Int64 nOid = -1;

        // Start a TransactionScope using SessionInstance
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().Tower1CarriersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
          }
          transactionScope.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// The tower 2 handlers mirror the tower 1 handlers. They differ only in the service operations
    /// they call and in the list used for IndexOf.
    /// </summary>
    private Int64 OnTower2CarriersAdding(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnTower2CarriersAdding"))
      {
        Int64 nOid = -1;

        // Start a TransactionScope using SessionInstance
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          //Validate that this object's IRemoteData.SessionInstance is equal to all objects it contains
          ValidateObjectSessionInstances(args.Item);

          lock (LockObject)
          {
            GetChannel().Tower2CarriersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Carrier)args.Item).OID_Long);
          }
          transactionScope.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// The index is looked up in Tower2Carriers, not in tower 1, so the same carrier object could
    /// yield different positions in the two towers.
    /// </summary>
    private Int64 OnTower2CarriersRemoving(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnTower2CarriersRemoving"))
      {
        Int64 nOid = -1;

        // Start a TransactionScope using SessionInstance
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().Tower2CarriersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Tower2Carriers.IndexOf((Carrier)args.Item));
          }
          transactionScope.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// Sends only this feeder's ids, in one call with no retry loop, like the tower 1 clear.
    /// </summary>
    private Int64 OnTower2CarriersClearing(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnTower2CarriersClearing"))
      {
        Int64 nOid = -1;

        // Start a TransactionScope using SessionInstance
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().Tower2CarriersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
          }
          transactionScope.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// Value1 and Value2 pass through unchanged to the tower 2 swap operation.
    /// </summary>
    private Int64 OnTower2CarriersSwapping(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnTower2CarriersSwapping"))
      {
        Int64 nOid = -1;

        // Start a TransactionScope using SessionInstance
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().Tower2CarriersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
          }
          transactionScope.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// Each move event becomes exactly one service call inside its own committed transaction.
    /// </summary>
    private Int64 OnTower2CarriersMoving(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnTower2CarriersMoving"))
      {
        Int64 nOid = -1;

        // Start a TransactionScope using SessionInstance
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().Tower2CarriersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
          }
          transactionScope.Commit();
        }
        return nOid;
      }
    }

    #endregion

    #region IMPLEMENT PROXYBIZ.OBJECTS.MATRIXTRAYFEEDER PROPERTIES

    /// <summary>
    /// User interface name (string) = Tower 1 Carriers
    /// Description (string) = Enables you to work with up to 40 carriers (levels) in the first tower of a matrix tray changer.
    /// Data Type (ProxyBiz.Objects.Carrier) = IList ProxyBiz.Objects.CarrierCollection
    /// </summary>
    [Documentation("Enables you to work with up to 40 carriers (levels) in the first tower of a matrix tray changer.")]
    [Model(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
    [CollectionType("Carrier", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CarrierCollection_Token1)]
    public ListProxy<Carrier> Tower1Carriers
    {
      // Returns the live list itself, not a copy. Editing the list raises the forwarding events
      // unless this is a resource object. The field stays null only while no load or internal
      // constructor has created it.
      get
      {
        return _fieldTower1Carriers;
      }
    }

    /// <summary>
    /// User interface name (string) = Start Track
    /// Description (string) = Where first track feeder will begin at (0 for empty).
    /// Data Type (Int32) = Integer
    /// </summary>
    [Documentation("Where first track feeder will begin at (0 for empty).")]
    [Model(true)]
    [DefaultValue((System.Int32)0)]
    [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
    public System.Int32 StartTrack
    {
      get
      {
        return _fieldStartTrack;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_int StartTrack"))
        {

          // An unchanged value returns before any transaction or service call, so writing the
          // current value costs nothing.
          if (_fieldStartTrack.Equals(value))
          {
            return;
          }

          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            // The retry loop here follows the same rules as in the constructors: probe while the
            // service is not alive, retry on communication errors, rethrow anything else.
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // The order matters here: the service call comes first, then RollbackManager
                    // records the old value under this property id, then the field changes. If the
                    // service call throws, neither the rollback entry nor the field is touched.
                    GetChannel().set_StartTrack_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldStartTrack, PropertyId.MatrixTrayFeeder_StartTrack, this);
                    _fieldStartTrack = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("MatrixTrayFeeder:int StartTrack: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            // If every attempt fails with communication errors up to the limit, the loop ends
            // without changing the field, and the scope is still committed.
            transactionScope.Commit();
          }
        }
      }
    }

    /// <summary>
    /// User interface name (string) = Acceleration Z
    /// Description (string) = Acceleration in Z direction (up and down). Default: 0.0 mm
    /// Data Type (System.Double) = Floating-point number
    /// </summary>
    [Documentation("Acceleration in Z direction (up and down). Default: 0.0 mm")]
    [Model(true)]
    [DefaultValue((System.Double)0)]
    [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
    public System.Double AccelerationZ
    {
      get
      {
        return _fieldAccelerationZ;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_double AccelerationZ"))
        {

          // double.Equals treats NaN as equal to NaN, so writing NaN over NaN also returns early,
          // whereas the == operator would not.
          if (_fieldAccelerationZ.Equals(value))
          {
            return;
          }

          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // The rollback entry is made only after the service accepted the value, so a
                    // rollback restores the value from before this setter ran.
                    GetChannel().set_AccelerationZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldAccelerationZ, PropertyId.MatrixTrayFeeder_AccelerationZ, this);
                    _fieldAccelerationZ = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("MatrixTrayFeeder:double AccelerationZ: Got exception!", Logger.LogLevel.Error, ex);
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
    /// User interface name (string) = Fixed
    /// Description (string) = If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.
    /// Data Type (System.Boolean) = Boolean
    /// </summary>
    [Documentation("If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
    [Model(true)]
    [DefaultValue((System.Boolean)false)]
    [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
    public System.Boolean Fixed
    {
      get
      {
        return _fieldFixed;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_bool Fixed"))
        {

          // Boolean comparison by value: setting Fixed to its current state makes no service call.
          if (_fieldFixed.Equals(value))
          {
            return;
          }

          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // Only this feeder's own Fixed flag is sent. SetAllFixed is a separate service
                    // operation.
                    GetChannel().set_Fixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldFixed, PropertyId.MatrixTrayFeeder_Fixed, this);
                    _fieldFixed = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("MatrixTrayFeeder:bool Fixed: Got exception!", Logger.LogLevel.Error, ex);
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
    /// User interface name (string) = Acceleration Y
    /// Description (string) = Acceleration in Y direction (perpendicular to conveyor). Default: 0.0 mm
    /// Data Type (System.Double) = Floating-point number
    /// </summary>
    [Documentation("Acceleration in Y direction (perpendicular to conveyor). Default: 0.0 mm")]
    [Model(true)]
    [DefaultValue((System.Double)0)]
    [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
    public System.Double AccelerationY
    {
      get
      {
        return _fieldAccelerationY;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_double AccelerationY"))
        {

          // As with AccelerationZ, equal doubles, including two NaN values, skip the service call
          // entirely.
          if (_fieldAccelerationY.Equals(value))
          {
            return;
          }

          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // The service receives the raw double value, and no range or unit check is
                    // made on this side.
                    GetChannel().set_AccelerationY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldAccelerationY, PropertyId.MatrixTrayFeeder_AccelerationY, this);
                    _fieldAccelerationY = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("MatrixTrayFeeder:double AccelerationY: Got exception!", Logger.LogLevel.Error, ex);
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
    /// User interface name (string) = Offset X
    /// Description (string) = Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
    /// Data Type (System.Double) = Floating-point number
    /// </summary>
    [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
    [Model(true)]
    [DefaultValue((System.Double)0)]
    [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
    public System.Double OffsetX
    {
      get
      {
        return _fieldOffsetX;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_double OffsetX"))
        {

          // OffsetX can also change through SetOffset, which writes the field directly without a
          // rollback entry. This setter is the path that records one.
          if (_fieldOffsetX.Equals(value))
          {
            return;
          }

          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // Only X is sent here; the Y and Z offsets are left untouched on the service
                    // by this call.
                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldOffsetX, PropertyId.MatrixTrayFeeder_OffsetX, this);
                    _fieldOffsetX = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("MatrixTrayFeeder:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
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
    /// User interface name (string) = Offset Y
    /// Description (string) = Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
    /// Data Type (System.Double) = Floating-point number
    /// </summary>
    [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
    [Model(true)]
    [DefaultValue((System.Double)0)]
    [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
    public System.Double OffsetY
    {
      get
      {
        return _fieldOffsetY;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_double OffsetY"))
        {

          // A value equal to the cached one returns early, even if the service meanwhile holds
          // something else, because only the local field is compared.
          if (_fieldOffsetY.Equals(value))
          {
            return;
          }

          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // As with OffsetX, this single-axis setter and SetOffset both end up in the
                    // same field.
                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldOffsetY, PropertyId.MatrixTrayFeeder_OffsetY, this);
                    _fieldOffsetY = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("MatrixTrayFeeder:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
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
    /// User interface name (string) = Offset Z
    /// Description (string) = Offset Z vector relative to the parent object.
    /// Data Type (System.Double) = Floating-point number
    /// </summary>
    [Documentation("Offset Z vector relative to the parent object.")]
    [Model(true)]
    [DefaultValue((System.Double)0)]
    [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
    public System.Double OffsetZ
    {
      get
      {
        return _fieldOffsetZ;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_double OffsetZ"))
        {

          // The comparison uses the cached field, so a value changed only on the service is not
          // detected here.
          if (_fieldOffsetZ.Equals(value))
          {
            return;
          }

          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // The Z offset is sent alone; the rollback entry and the field update follow
                    // only after the call succeeds.
                    GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldOffsetZ, PropertyId.MatrixTrayFeeder_OffsetZ, this);
                    _fieldOffsetZ = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("MatrixTrayFeeder:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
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
    /// User interface name (string) = Tower 2 Carriers
    /// Description (string) = Enables you to work with up to 40 carriers (levels) in the second tower of a matrix tray changer.
    /// Data Type (ProxyBiz.Objects.Carrier) = IList ProxyBiz.Objects.CarrierCollection
    /// </summary>
    [Documentation("Enables you to work with up to 40 carriers (levels) in the second tower of a matrix tray changer.")]
    [Model(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
    [CollectionType("Carrier", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CarrierCollection_Token1)]
    public ListProxy<Carrier> Tower2Carriers
    {
      get
      {
        // The same live-list rules as Tower1Carriers apply; this list is independent of tower 1.
        return _fieldTower2Carriers;
      }
    }

    /// <summary>
    /// User interface name (string) = Species
    /// Description (string) = Read-only.  Categorization of feeder types that subdivides SubClass.
    /// Data Type (FeederSpecies) = Enumeration ProxyBiz.Types.FeederSpecies
    /// </summary>
    [Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
    [Model(true)]
    [DefaultValue(ProxyBiz.Types.FeederSpecies.MatrixTray)]
    [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
    public ProxyBiz.Types.FeederSpecies Species
    {
      // Read-only on this side: only LoadData and update notifications change the value.
      get
      {
        return _fieldSpecies;
      }
    }

    /// <summary>
    /// User interface name (string) = Multiple Trays Per Level
    /// Description (string) = Allow the optimizer to setup more than one tray on a level of a tower.
    /// Data Type (System.Boolean) = Boolean
    /// </summary>
    [Documentation("Allow the optimizer to setup more than one tray on a level of a tower.")]
    [Model(true)]
    [DefaultValue((System.Boolean)false)]
    [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
    public System.Boolean MultipleTraysPerLevel
    {
      get
      {
        return _fieldMultipleTraysPerLevel;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_bool MultipleTraysPerLevel"))
        {

          // An unchanged flag returns before any transaction is opened.
          if (_fieldMultipleTraysPerLevel.Equals(value))
          {
            return;
          }

          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // The flag goes to the service first; the rollback entry and the local field
                    // follow in the same order as in the other setters.
                    GetChannel().set_MultipleTraysPerLevel_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    RollbackManager.Set(_fieldMultipleTraysPerLevel, PropertyId.MatrixTrayFeeder_MultipleTraysPerLevel, this);
                    _fieldMultipleTraysPerLevel = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("MatrixTrayFeeder:bool MultipleTraysPerLevel: Got exception!", Logger.LogLevel.Error, ex);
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
    /// Type (ProxyBiz.MatrixTrayFeederType)
    /// </summary>
    [Model(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Documentation("Obtain the feeder type (raw)")]
    public MatrixTrayFeederType Type
    {
      get
      {
        using (new Log4NetRuntimeContextScope("get_ProxyBiz.MatrixTrayFeederType Type"))
        {
          try
          {
            // Lazy resolution: when nothing is cached and the coupler holds an OID, the type
            // object is fetched or created from the coupler and cached. If the coupler is not
            // loaded, null is returned without any call.
            if (_fieldType == null && _fieldTypeId.IsLoaded)
            {
              _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<MatrixTrayFeederType>(SessionInstance, _fieldTypeId);
            }
            return _fieldType;
          }
          catch (Exception ex)
          {
            Logger.DoLog("MatrixTrayFeeder:ProxyBiz.MatrixTrayFeederType Type: Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_ProxyBiz.MatrixTrayFeederType Type"))
        {

          // There are two no-op cases: the cached type equals the new one, or no type is set and
          // null is requested. If an OID is set but not yet resolved, neither case applies, and
          // the service is called even when the same type is passed again.
          if ((null != _fieldType && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null))
          {
            return;
          }

          // Validate that this object's IRemoteData.SessionInstance is equal to all objects it contains
          ValidateObjectSessionInstances(value);

          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // A reference goes through set_TypeRef_Long with its OID. Clearing goes
                    // through the separate set_Type_Long operation with null and resets the
                    // coupler to 0.
                    if (value != null)
                    {
                      GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                      // The coupler is updated before the rollback entry and the cache, so the OID
                      // and the cached object agree after this block.
                      _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                      RollbackManager.Set(_fieldType, PropertyId.MatrixTrayFeeder_Type, this);
                      _fieldType = value;
                    }
                    else
                    {
                      GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                      _fieldTypeId.SetOID(0, SessionInstance);
                      RollbackManager.Set(_fieldType, PropertyId.MatrixTrayFeeder_Type, this);
                      _fieldType = null;
                    }
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog("MatrixTrayFeeder:ProxyBiz.MatrixTrayFeederType Type: Got exception!", Logger.LogLevel.Error, ex);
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
    /// Alias of Type marked Model(false), and the property that GetFeederType returns. Reading or
    /// writing it runs the full Type logic, including lazy resolution and the service call.
    /// </summary>
    [Model(false)]
    public MatrixTrayFeederType TrayFeederType
    {
      get
      {
        return Type;
      }
      set
      {
        Type = value;
      }
    }

    #endregion // END IMPLEMENT PROXYBIZ.OBJECTS.MATRIXTRAYFEEDER PROPERTIES

    #region IMPLEMENT PROXYBIZ.OBJECTS.MATRIXTRAYFEEDER PUBLIC METHODS

    /// <summary>
    /// Method AddTrayReserve_Long.
    /// Description = This method adds an nTray reserve to a specified tower at a specified level on the 
    /// trayFeeder.
    /// </summary>
    public System.Boolean AddTrayReserve(TrayReserve pReserve, Int32 lTower, Int32 lLevel, Boolean bFitReserve)
    {
      using (new Log4NetRuntimeContextScope("AddTrayReserve_Long"))
      {
        try
        {
          // The reserve is sent by OID. A null reserve becomes a null Nullable<long>, so the
          // service decides what a missing reserve means.
          System.Nullable<System.Int64> parg_pReserve = (pReserve != null) ? new System.Nullable<System.Int64>(pReserve.OID_Long) : null;
          System.Int32 parg_lTower = (System.Int32)lTower;
          System.Int32 parg_lLevel = (System.Int32)lLevel;
          System.Boolean parg_bFitReserve = (System.Boolean)bFitReserve;
          System.Boolean proxyReturn = false;
          System.Boolean funcReturn = false;
          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // funcReturn stays false until a call succeeds. If the loop ends at the retry
                    // limit, false is what the caller receives.
                    funcReturn = GetChannel().AddTrayReserve_Long(OID_Long, ParentId_Long, ServerObjectId, parg_pReserve, parg_lTower, parg_lLevel, parg_bFitReserve);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
              }
              // The result is copied while the lock is still held. Then the transaction commits,
              // and the hook runs outside both.
              proxyReturn = funcReturn;
            }
            transactionScope.Commit();
          }
          // The business-rule hook runs only after Commit and outside the lock, and its reload is
          // the last step before returning.
          proxyReturn = this.OnAddTrayReserveBusinessRuleCheck(proxyReturn, pReserve, lTower, lLevel, bFitReserve);
          return proxyReturn;
        }
        catch (Exception ex)
        {
          // The inner try catches only communication and socket errors. Every other exception from
          // the loop, the commit or the hook lands here, is logged and rethrown.
          Logger.DoLog("MatrixTrayFeeder.AddTrayReserve(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Method RemoveTrayReserve_Long.
    /// Description = This method removes a tray reserve from it's current position on the tray feeder.
    /// </summary>
    public System.Boolean RemoveTrayReserve(TrayReserve pReserve)
    {
      using (new Log4NetRuntimeContextScope("RemoveTrayReserve_Long"))
      {
        try
        {
          // Only the reserve's OID is needed; a null reserve is sent as a null value.
          System.Nullable<System.Int64> parg_pReserve = (pReserve != null) ? new System.Nullable<System.Int64>(pReserve.OID_Long) : null;
          System.Boolean proxyReturn = false;
          System.Boolean funcReturn = false;
          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // The boolean comes straight from the service; this side does not check
                    // whether the reserve is on this feeder.
                    funcReturn = GetChannel().RemoveTrayReserve_Long(OID_Long, ParentId_Long, ServerObjectId, parg_pReserve);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
              }
              proxyReturn = funcReturn;
            }
            transactionScope.Commit();
          }
          proxyReturn = this.OnRemoveTrayReserveBusinessRuleCheck(proxyReturn, pReserve);
          return proxyReturn;
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.RemoveTrayReserve(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Method RemoveTrayReserveFromLevelIndex_Long.
    /// Description = This method removes a tray reserve at the indicated level index on the indicated tower.  The list for level 
    /// indexes is the nth tray removed from the top loading port.
    /// </summary>
    public System.Boolean RemoveTrayReserveFromLevelIndex(Int32 lTower, Int32 lIndex, Int32 lLevel)
    {
      using (new Log4NetRuntimeContextScope("RemoveTrayReserveFromLevelIndex_Long"))
      {
        try
        {
          // The casts to Int32 change nothing. Tower, index and level go to the service as given,
          // with no range check on this side. The service takes them in the order tower, index,
          // level.
          System.Int32 parg_lTower = (System.Int32)lTower;
          System.Int32 parg_lIndex = (System.Int32)lIndex;
          System.Int32 parg_lLevel = (System.Int32)lLevel;
          System.Boolean proxyReturn = false;
          System.Boolean funcReturn = false;
          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    funcReturn = GetChannel().RemoveTrayReserveFromLevelIndex_Long(OID_Long, ParentId_Long, ServerObjectId, parg_lTower, parg_lIndex, parg_lLevel);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
              }
              proxyReturn = funcReturn;
            }
            transactionScope.Commit();
          }
          // The hook receives the same three numbers but ignores them; only the reload happens.
          proxyReturn = this.OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck(proxyReturn, lTower, lIndex, lLevel);
          return proxyReturn;
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.RemoveTrayReserveFromLevelIndex(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Method AssignComponent_Long.
    /// Description = This method assigns a component to a particular tower and level on the Tray Feeder.
    /// </summary>
    public System.Boolean AssignComponent(Int32 lTower, Int32 lLevel, TrayReserve pReserve, Component pComponent)
    {
      using (new Log4NetRuntimeContextScope("AssignComponent_Long"))
      {
        try
        {
          System.Int32 parg_lTower = (System.Int32)lTower;
          System.Int32 parg_lLevel = (System.Int32)lLevel;
          // Reserve and component are both optional OIDs; a null argument is sent as a null value.
          System.Nullable<System.Int64> parg_pReserve = (pReserve != null) ? new System.Nullable<System.Int64>(pReserve.OID_Long) : null;
          System.Nullable<System.Int64> parg_pComponent = (pComponent != null) ? new System.Nullable<System.Int64>(pComponent.OID_Long) : null;
          System.Boolean proxyReturn = false;
          System.Boolean funcReturn = false;
          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // Tower and level come first, then reserve and component, matching the service
                    // operation rather than the order of this method's parameters.
                    funcReturn = GetChannel().AssignComponent_Long(OID_Long, ParentId_Long, ServerObjectId, parg_lTower, parg_lLevel, parg_pReserve, parg_pComponent);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
              }
              proxyReturn = funcReturn;
            }
            transactionScope.Commit();
          }
          proxyReturn = this.OnAssignComponentBusinessRuleCheck(proxyReturn, lTower, lLevel, pReserve, pComponent);
          return proxyReturn;
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.AssignComponent(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Method GetOffset_Long.
    /// Description = This method returns the offset for the feeder.  Offset follows the standard convention 
    /// for XYZ axis.
    /// </summary>
    public void GetOffset(out System.Double pdX, out System.Double pdY, out System.Double pdZ)
    {
      // Reads the offset from the service, not from the cached offset fields, and opens no
      // transaction. The locals start at 0, so if no call succeeds before the retry limit the
      // caller receives 0, 0, 0.
      using (new Log4NetRuntimeContextScope("GetOffset_Long"))
      {
        try
        {
          System.Double parg_pdX;
          System.Double parg_pdY;
          System.Double parg_pdZ;
          parg_pdX = 0d;
          parg_pdY = 0d;
          parg_pdZ = 0d;
          System.Int32 nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
                else
                {
                  GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out parg_pdX, out parg_pdY, out parg_pdZ);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
              }
              catch (SocketException sex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
              }
            }
          }
          // The out parameters are assigned only after the lock is released, from the values the
          // last successful call returned.
          pdX = (System.Double)parg_pdX;
          pdY = (System.Double)parg_pdY;
          pdZ = (System.Double)parg_pdZ;
          return;
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Method SetOffset_Long.
    /// Description = This method sets the X, Y, Z offset for the tray feeder.  The offset follows the standard 
    /// convention for XYZ axis.
    /// </summary>
    public void SetOffset(System.Double dX, System.Double dY, System.Double dZ)
    {
      // Sends all three values in one service call. Afterwards OnSetOffsetBusinessRuleCheck copies
      // them into the local offset fields. Example: SetOffset(1.5, -2, 0) leaves OffsetX 1.5,
      // OffsetY -2 and OffsetZ 0 locally.
      using (new Log4NetRuntimeContextScope("SetOffset_Long"))
      {
        try
        {

          System.Double parg_dX = (System.Double)dX;
          System.Double parg_dY = (System.Double)dY;
          System.Double parg_dZ = (System.Double)dZ;
          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // One combined call, so the service sees all three axes change together and
                    // not in three separate steps.
                    GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, parg_dX, parg_dY, parg_dZ);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
              }
            }
            transactionScope.Commit();
          }
          // The local fields are updated only after Commit. An exception from the service skips
          // this step and leaves the old offsets in place.
          this.OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
          return;
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Method SetAllFixed_Long.
    /// Description = This method sets all the loaded carriers to be Fixed.
    /// </summary>
    public void SetAllFixed()
    {
      // The change happens on the service; locally only the reload hook runs afterwards.
      using (new Log4NetRuntimeContextScope("SetAllFixed_Long"))
      {
        try
        {
          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    GetChannel().SetAllFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
              }
            }
            transactionScope.Commit();
          }
          OnSetAllFixedBusinessRuleCheck();
          return;
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.SetAllFixed(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Method PutFeederType_Long.
    /// Description = This method sets the types of tray carriers allowed on the matrix feeder.
    /// </summary>
    public void PutFeederType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType pFeederType)
    {
      using (new Log4NetRuntimeContextScope("PutFeederType_Long"))
      {
        try
        {
          // The cast requires pFeederType to derive from ObjectBase and to be non-null. Otherwise
          // an exception is thrown before any transaction starts.
          System.Int64 parg_pFeederType = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)pFeederType).OID_Long;
          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // Only the type's OID is sent. The cached Type of this feeder is not updated
                    // in this method.
                    GetChannel().PutFeederType_Long(OID_Long, ParentId_Long, ServerObjectId, parg_pFeederType);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
              }
            }
            transactionScope.Commit();
          }
          OnPutFeederTypeBusinessRuleCheck(pFeederType);
          return;
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.PutFeederType(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Method CopyComponents_Long.
    /// Description = This method copies the component data form one feeder to another.  The two feeders don't need to 
    /// be connected to the same table.  SIPLACE will check the communication frame parameters to determine if the 
    /// feeders are compatible.
    /// </summary>
    public void CopyComponents(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder sourceFeeder)
    {
      using (new Log4NetRuntimeContextScope("CopyComponents_Long"))
      {
        try
        {
          // The source must be a non-null ObjectBase, and only its OID is sent. Source and target
          // therefore do not need to share a parent on this side.
          System.Int64 parg_sourceFeederOid = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)sourceFeeder).OID_Long;
          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    // Three ids address the target feeder, and a fourth, the source OID, names
                    // where the components come from.
                    GetChannel().CopyComponents_Long(OID_Long, ParentId_Long, ServerObjectId, parg_sourceFeederOid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
              }
            }
            transactionScope.Commit();
          }
          OnCopyComponentsBusinessRuleCheck(sourceFeeder);
          return;
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.CopyComponents(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Method MoveTrayToLevel_Long.
    /// Description = Move a tray used on a matrix tray feeder to another level.
    /// </summary>
    public System.Boolean MoveTrayToLevel(TrayReserve trayReserve, Int32 nTower, Int32 nToLevel)
    {
      using (new Log4NetRuntimeContextScope("MoveTrayToLevel_Long"))
      {
        try
        {
          // The tray reserve is sent by OID, null as a null value, together with tower and target
          // level.
          System.Nullable<System.Int64> parg_trayReserve = (trayReserve != null) ? new System.Nullable<System.Int64>(trayReserve.OID_Long) : null;
          System.Int32 parg_nTower = (System.Int32)nTower;
          System.Int32 parg_nToLevel = (System.Int32)nToLevel;
          System.Boolean proxyReturn = false;
          System.Boolean funcReturn = false;
          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    funcReturn = GetChannel().MoveTrayToLevel_Long(OID_Long, ParentId_Long, ServerObjectId, parg_trayReserve, parg_nTower, parg_nToLevel);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
              }
              proxyReturn = funcReturn;
            }
            transactionScope.Commit();
          }
          // Like the other boolean methods, the service's answer passes through the hook
          // unchanged.
          proxyReturn = this.OnMoveTrayToLevelBusinessRuleCheck(proxyReturn, trayReserve, nTower, nToLevel);
          return proxyReturn;
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.MoveTrayToLevel(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Method GetLevel_Long.
    /// Description = This method gets the index of the level inside of the Tray Feeder for the tray type requested.
    /// </summary>
    public System.Int32 GetLevel(CarrierType carrierType, Int32 nTower)
    {
      using (new Log4NetRuntimeContextScope("GetLevel_Long"))
      {
        try
        {
          // Read-only query: no transaction scope and no hook. If no call succeeds before the
          // retry limit, 0 is returned, and the caller cannot tell that apart from a real level 0.
          System.Nullable<System.Int64> parg_carrierType = (carrierType != null) ? new System.Nullable<System.Int64>(carrierType.OID_Long) : null;
          System.Int32 parg_nTower = (System.Int32)nTower;
          System.Int32 proxyReturn = 0;
          System.Int32 funcReturn = 0;
          System.Int32 nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
                else
                {
                  // The carrier type is sent as a nullable OID, with the tower number unchanged.
                  funcReturn = GetChannel().GetLevel_Long(OID_Long, ParentId_Long, ServerObjectId, parg_carrierType, parg_nTower);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
              }
              catch (SocketException sex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
              }
            }
            proxyReturn = funcReturn;
          }
          return proxyReturn;
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.GetLevel(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Method GetLevel2_Long.
    /// Description = This method gets the index of the level inside of the Tray Feeder for the specific tray.
    /// </summary>
    public System.Int32 GetLevel(Carrier carrier, Int32 nTower)
    {
      using (new Log4NetRuntimeContextScope("GetLevel2_Long"))
      {
        try
        {
          // This overload is keyed by a specific carrier instead of a carrier type and maps to the
          // service's GetLevel2 operation.
          System.Nullable<System.Int64> parg_carrier = (carrier != null) ? new System.Nullable<System.Int64>(carrier.OID_Long) : null;
          System.Int32 parg_nTower = (System.Int32)nTower;
          System.Int32 proxyReturn = 0;
          System.Int32 funcReturn = 0;
          System.Int32 nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
                else
                {
                  funcReturn = GetChannel().GetLevel2_Long(OID_Long, ParentId_Long, ServerObjectId, parg_carrier, parg_nTower);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
              }
              catch (SocketException sex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
              }
            }
            proxyReturn = funcReturn;
          }
          // As in the other overload, the returned level is taken exactly as the service reports
          // it.
          return proxyReturn;
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.GetLevel2(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Method AddTrayReserve2_Long.
    /// Description = This method adds an nTray reserve to a specified tower at a specified level on the 
    /// trayFeeder.
    /// </summary>
    public System.Boolean AddTrayReserve(TrayReserveType trayReserveType, Int32 nTower, Int32 nLevel, Boolean bFitReserve)
    {
      using (new Log4NetRuntimeContextScope("AddTrayReserve2_Long"))
      {
        try
        {
          // This second AddTrayReserve overload takes a reserve type. It maps to AddTrayReserve2,
          // and its hook also reloads the type object.
          System.Nullable<System.Int64> parg_trayReserveType = (trayReserveType != null) ? new System.Nullable<System.Int64>(trayReserveType.OID_Long) : null;
          System.Int32 parg_nTower = (System.Int32)nTower;
          System.Int32 parg_nLevel = (System.Int32)nLevel;
          System.Boolean parg_bFitReserve = (System.Boolean)bFitReserve;
          System.Boolean proxyReturn = false;
          System.Boolean funcReturn = false;
          // Start a TransactionScope using SessionInfo
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                  else
                  {
                    funcReturn = GetChannel().AddTrayReserve2_Long(OID_Long, ParentId_Long, ServerObjectId, parg_trayReserveType, parg_nTower, parg_nLevel, parg_bFitReserve);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                }
                catch (SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
                }
              }
              proxyReturn = funcReturn;
            }
            transactionScope.Commit();
          }
          // The hook receives the same trayReserveType, reloads it and registers it for reload on
          // rollback.
          proxyReturn = this.OnAddTrayReserve2BusinessRuleCheck(proxyReturn, trayReserveType, nTower, nLevel, bFitReserve);
          return proxyReturn;
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.AddTrayReserve2(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    #endregion

    #region PROXYARCH.OBJECTS.BASE OVERRIDDEN FUNCTIONS

    protected override void OnUpdatedAssociation()
    {
      // This is a server to server update notification.  Update the server object to reflect
      // the current state
      using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
      {
        Int32 nRetry = 0;
        lock (LockObject)
        {
          while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
              }
              else
              {
                // The stored _aid is sent as an Int32, together with the server object id and the
                // parent id.
                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
            }
            catch (SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetry, sex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("MatrixTrayFeeder.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }

    /// <summary>
    /// Each call fetches the channel anew from SessionManager for this object's session, by
    /// contract name. No channel is kept in a field.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMatrixTrayFeeder GetChannel()
    {
      return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMatrixTrayFeeder>("IMatrixTrayFeeder", SessionInstance);
    }

    /// <summary>
    /// IProxy exposes the raw service channel. Calls made on it bypass the retry loop, the lock and
    /// the transaction logic of this class.
    /// </summary>
    object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
    {
      return GetChannel();
    }

    #endregion

    #region CALLBACK/NOTIFICATION HANDLERS

    internal override void ProcessCreateNotification(
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate
      )
    {
      // Routes a child-creation notification by association id. Carriers of tower 1 and tower 2 go
      // to their own list, and everything else goes to OnCustomProcessCreateNotification. An
      // integer not defined in AssociationId still casts and falls to the default branch.
      switch ((AssociationId)notificationCreate.AID_Int)
      {
        case AssociationId.MatrixTrayFeeder_m_spTower1Carriers:
          _fieldTower1Carriers.ProcessCreateNotification(notificationCreate);
          break;
        case AssociationId.MatrixTrayFeeder_m_spTower2Carriers:
          _fieldTower2Carriers.ProcessCreateNotification(notificationCreate);
          break;
        default:
          OnCustomProcessCreateNotification(notificationCreate);
          break;
      }
    }

    internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
    {
      // Tower 1 is asked first. The first list that reports the OID as handled ends the search, so
      // tower 2 and the custom hook run only when earlier steps miss.
      if (_fieldTower1Carriers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      if (_fieldTower2Carriers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      // Let partial class determine if custom processing needs to be done
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    internal override void ProcessUpdateNotification(
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate
      )
    {
      // Packets are applied in order, and each passes its own version to SetVersionAndUpdate.
      // NewValue is unboxed with a direct cast, so its runtime type must match exactly: a boxed
      // int for StartTrack works, while a boxed long there throws InvalidCastException.
      foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket entry in notificationUpdate.Packets)
      {
        System.Int32 nVersion = entry.Version;
        switch ((PropertyId)entry.PropertyId_Int)
        {
          case PropertyId.MatrixTrayFeeder_StartTrack:
            SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_StartTrack, nVersion, ref _fieldStartTrack, (System.Int32)entry.NewValue);
            break;
          case PropertyId.MatrixTrayFeeder_AccelerationZ:
            SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_AccelerationZ, nVersion, ref _fieldAccelerationZ, (System.Double)entry.NewValue);
            break;
          case PropertyId.MatrixTrayFeeder_Fixed:
            SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_Fixed, nVersion, ref _fieldFixed, (System.Boolean)entry.NewValue);
            break;
          case PropertyId.MatrixTrayFeeder_AccelerationY:
            SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_AccelerationY, nVersion, ref _fieldAccelerationY, (System.Double)entry.NewValue);
            break;
          case PropertyId.MatrixTrayFeeder_OffsetX:
            SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_OffsetX, nVersion, ref _fieldOffsetX, (System.Double)entry.NewValue);
            break;
          case PropertyId.MatrixTrayFeeder_OffsetY:
            SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_OffsetY, nVersion, ref _fieldOffsetY, (System.Double)entry.NewValue);
            break;
          case PropertyId.MatrixTrayFeeder_OffsetZ:
            SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_OffsetZ, nVersion, ref _fieldOffsetZ, (System.Double)entry.NewValue);
            break;
          case PropertyId.MatrixTrayFeeder_Species:
            // Apart from LoadData, this is the only path that changes Species.
            SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_Species, nVersion, ref _fieldSpecies, (ProxyBiz.Types.FeederSpecies)entry.NewValue);
            break;
          case PropertyId.MatrixTrayFeeder_MultipleTraysPerLevel:
            SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_MultipleTraysPerLevel, nVersion, ref _fieldMultipleTraysPerLevel, (System.Boolean)entry.NewValue);
            break;
          case PropertyId.MatrixTrayFeeder_Type:
            // The type reference is updated by OID. The cached object is passed by ref together
            // with the coupler, so both can change together.
            SetVersionAndUpdateReference(PropertyId.MatrixTrayFeeder_Type, nVersion, ref _fieldType, _fieldTypeId, (System.Int64)entry.NewValue);
            break;
          default:
            // Property ids not handled above go to the custom hook one packet at a time.
            OnCustomProcessUpdateNotification(entry);
            break;
        }
      }
    }


    #endregion

    #region IMPLEMENT PROXYARCH.INTERFACES.IOBJECT INTERFACE OPERATIONS

    /// <summary>
    /// This method returns an Server object based on the server oid that is passed in.  The IObject returned
    /// will be either a reference to the same object, or a child of the same object.
    /// </summary>
    /// <param name="nOid"></param>
    /// <returns>Object</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      // The int overloads widen to long and delegate; a negative int stays negative after
      // widening.
      return FindObject((long)nOid);
    }


    /// <summary>
    /// This method returns an Server object based on the server oid that is passed in.  The IObject returned
    /// will be either a reference to the same object, or a child of the same object.
    /// </summary>
    /// <param name="nOid"></param>
    /// <returns>Object</returns>
    public override IObject FindObject(long nOid)
    {
      // Wraps InternalFindObject with logging. The finally block logs found or not found even when
      // an exception was thrown; in that case obj is still null and the log says not found.
      IObject obj = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting MatrixTrayFeeder[{1}]:FindObject({0})", nOid, OID_Long);
      }

      try
      {
        obj = InternalFindObject(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("MatrixTrayFeeder.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (obj != null)
        {
          Logger.DoLog("MatrixTrayFeeder[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("MatrixTrayFeeder[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
        }
      }
      return obj;
    }

    /// <summary>
    /// This method returns an Server object based on the server oid that is passed in.  The IObject returned
    /// will be either a reference to the same object, or a child of the same object.
    /// </summary>
    /// <param name="nOid"></param>
    /// <returns>Object</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// This method returns an Server object based on the server oid that is passed in.  The IObject returned
    /// will be either a reference to the same object, or a child of the same object.
    /// </summary>
    /// <param name="nOid"></param>
    /// <returns></returns>
    public override IObject FindObjectDeep(long nOid)
    {
      // Same wrapper as FindObject, but over InternalFindObjectDeep, which can also resolve the
      // feeder type while searching.
      using (new Log4NetRuntimeContextScope("FindObjectDeep"))
      {
        IObject obj = null;

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting MatrixTrayFeeder[{1}]:FindObjectDeep({0})", nOid, OID_Long);
        }

        try
        {
          obj = InternalFindObjectDeep(nOid);
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          if (obj != null)
          {
            Logger.DoLog("MatrixTrayFeeder[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
          }
          else
          {
            Logger.DoLog("MatrixTrayFeeder[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
          }
        }

        return obj;
      }
    }

    /// <summary>
    /// This method returns child server objects of this special type.  The dictionary is
    /// provided so that the objects can be found and returned arranged in a particular hierarchy
    /// level.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">if True only objects that are loaded will be returned</param>
    /// <param name="nHierarchyLevel">The level of the hierarchy the objects should be inserted into in the dictionary</param>
    /// <param name="dictServerObjects">This dictionary will have the child server objects added to it</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
      {

        // The null check comes before the try, because the finally block reads
        // dictServerObjects.Count.
        if (dictServerObjects == null)
        {
          throw new System.ArgumentNullException("dictServerObjects");
        }

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting MatrixTrayFeeder[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
        }

        try
        {
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          // The logged count is the dictionary's total size, including entries that were already
          // there before this call.
          Logger.DoLog("MatrixTrayFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
        }
      }
    }

    /// <summary>
    /// Method GetChildSubObjects.
    /// Description = This method returns all the sub objects or child objects for this object.  The
    /// child objects can be of any type.  This methods function is primarily to save a list of objects
    /// that need to be have transaction locks acquired for such as in copy operations.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      // The argument is checked before the try, so a null list throws ArgumentNullException
      // without the error log entry.
      if (childObjects == null)
      {
        throw new System.ArgumentNullException("childObjects");
      }

      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("MatrixTrayFeeder.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// This method returns an server object based on the server oid that is passed in.
    /// </summary>
    /// <param name="nServerObjectId"></param>
    /// <returns>Object</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      return FindServerObject((long)nServerObjectId);
    }


    /// <summary>
    /// This method returns an server object based on the server oid that is passed in.
    /// </summary>
    /// <param name="nServerObjectId"></param>
    /// <returns>Object</returns>
    public override IObject FindServerObject(long nServerObjectId)
    {
      // Wraps InternalFindServerObject. As in FindObject, a thrown exception still produces the
      // not-found log line before it propagates.
      IObject obj = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting MatrixTrayFeeder[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      }

      try
      {
        obj = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception ex)
      {
        Logger.DoLog("MatrixTrayFeeder.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (obj != null)
        {
          Logger.DoLog("MatrixTrayFeeder[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("MatrixTrayFeeder[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
        }
      }
      return obj;
    }

    /// <summary>
    /// Method IsReferencedInHierarchy.
    /// Description = This method is used to determine if an Server object is present in the hierarchy/object
    /// graph
    /// </summary>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Method IsReferencedInHierarchy.
    /// Description = This method is used to determine if an Server object is present in the hierarchy/object
    /// graph
    /// </summary>
    /// <returns></returns>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
      {
        // bReturn starts false, so if the internal call throws, the finally block logs false
        // before the exception propagates.
        bool bReturn = false;

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting MatrixTrayFeeder[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
        }

        try
        {
          bReturn = InternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception ex)
        {
          Logger.DoLog("MatrixTrayFeeder.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          Logger.DoLog("MatrixTrayFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long);
        }

        return bReturn;
      }
    }

    #endregion

    #region IMPLEMENT PROXYARCH.INTERFACES.IUNDO INTERFACE OPERATIONS

    void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
    {
      // Only the first entry of the operation is read. The value it held is applied to the field,
      // and the field's former value is written back into that entry, so applying the same
      // operation again swaps them back. Example: StartTrack is 7 and the entry holds 3; after
      // Undo the field is 3 and the entry holds 7.
      UndoProperty op = operation[0];
      PropertyId propId = op.Id;
      object value = op.Value;
      switch (propId)
      {
        case PropertyId.MatrixTrayFeeder_StartTrack:
          {
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldStartTrack.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
            object tmp = _fieldStartTrack;
            // value is unboxed with a direct cast, so it must hold a boxed Int32. A null value
            // throws NullReferenceException here.
            _fieldStartTrack = (System.Int32)value;
            value = tmp;
          }
          break;
        case PropertyId.MatrixTrayFeeder_AccelerationZ:
          {
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldAccelerationZ.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
            object tmp = _fieldAccelerationZ;
            // Doubles are stored boxed in the operation, so the value must be a boxed Double for
            // the cast to succeed.
            _fieldAccelerationZ = (System.Double)value;
            value = tmp;
          }
          break;
        case PropertyId.MatrixTrayFeeder_Fixed:
          {
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldFixed.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
            object tmp = _fieldFixed;
            _fieldFixed = (System.Boolean)value;
            value = tmp;
          }
          break;
        case PropertyId.MatrixTrayFeeder_AccelerationY:
          {
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldAccelerationY.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
            object tmp = _fieldAccelerationY;
            _fieldAccelerationY = (System.Double)value;
            value = tmp;
          }
          break;
        case PropertyId.MatrixTrayFeeder_OffsetX:
          {
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
            object tmp = _fieldOffsetX;
            _fieldOffsetX = (System.Double)value;
            value = tmp;
          }
          break;
        case PropertyId.MatrixTrayFeeder_OffsetY:
          {
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
            object tmp = _fieldOffsetY;
            _fieldOffsetY = (System.Double)value;
            value = tmp;
          }
          break;
        case PropertyId.MatrixTrayFeeder_OffsetZ:
          {
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldOffsetZ.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
            object tmp = _fieldOffsetZ;
            _fieldOffsetZ = (System.Double)value;
            value = tmp;
          }
          break;
        case PropertyId.MatrixTrayFeeder_MultipleTraysPerLevel:
          {
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldMultipleTraysPerLevel.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
            object tmp = _fieldMultipleTraysPerLevel;
            _fieldMultipleTraysPerLevel = (System.Boolean)value;
            value = tmp;
          }
          break;
        case PropertyId.MatrixTrayFeeder_Type:
          {
            Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + (_fieldType != null ? _fieldType.ToString() : null) + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
            MatrixTrayFeederType tmp = _fieldType;
            // For the type, the coupler is kept in step with the restored object: it takes that
            // object's OID when the object is not null, and 0 otherwise.
            _fieldType = (MatrixTrayFeederType)value;

            if (null != _fieldType)
            {
              _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
            }
            else
            {
              _fieldTypeId.SetOID(0, SessionInstance);
            }
            value = tmp;
          }
          break;
        default:
          {
            // Properties this class does not handle go to OnCustomUndo, and its return value is
            // stored back into the operation.
            value = OnCustomUndo(propId, value);
          }
          break;
      }
      // Writing the swapped value back into op is what makes a second Undo with the same operation
      // reverse the first.
      op.Value = value;
    }

    #endregion

    #region INTERNAL ProxyBiz.Objects.MatrixTrayFeeder METHODS

    /// <summary>
    /// Method InternalFindObject.
    /// Description = This method is used to locate an Server object. Powerful when creating Object Graphs
    /// </summary>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      // Widens to long; all search logic lives in the long overload.
      return InternalFindObject((long)nOid);
    }

    /// <summary>
    /// Method InternalFindObject.
    /// Description = This method is used to locate an Server object. Powerful when creating Object Graphs
    /// </summary>
    /// <returns></returns>
    public override IObject InternalFindObject(long nOid)
    {
      try
      {
        // Search order: this object, the tower 1 list object and its contents, then tower 2 the
        // same way, then OnInternalFindObject. The feeder type is not searched here; only the deep
        // variant looks at it.
        IObject objFound = null;

        if (OID_Long == nOid)
        {
          return this;
        }

        if (_fieldTower1Carriers != null)
        {
          if (_fieldTower1Carriers.OID_Long == nOid)
          {
            return _fieldTower1Carriers;
          }

          objFound = ((InternalIObject)_fieldTower1Carriers).InternalFindObject(nOid);
          if (objFound != null)
          {
            return objFound;
          }
        }

        if (_fieldTower2Carriers != null)
        {
          if (_fieldTower2Carriers.OID_Long == nOid)
          {
            return _fieldTower2Carriers;
          }

          objFound = ((InternalIObject)_fieldTower2Carriers).InternalFindObject(nOid);
          if (objFound != null)
          {
            return objFound;
          }
        }

        objFound = OnInternalFindObject(nOid);
        return objFound;
      }
      catch (Exception ex)
      {
        Logger.DoLog("MatrixTrayFeeder.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Method InternalFindObjectDeep.
    /// Description = This method is used to locate an Server object. Powerful when creating Object Graphs
    /// </summary>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Method InternalFindObjectDeep.
    /// Description = This method is used to locate an Server object. Powerful when creating Object Graphs
    /// </summary>
    /// <returns></returns>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        // The deep search also resolves the feeder type on demand. Looking up an OID can therefore
        // fetch or create the type object as a side effect, even when the OID belongs to something
        // else.
        IObject objFound = null;

        if (OID_Long == nOid)
        {
          return this;
        }

        if (_fieldTower1Carriers != null)
        {
          if (_fieldTower1Carriers.OID_Long == nOid)
          {
            return _fieldTower1Carriers;
          }

          objFound = ((InternalIObject)_fieldTower1Carriers).InternalFindObjectDeep(nOid);
          if (objFound != null)
          {
            return objFound;
          }
        }

        if (_fieldTower2Carriers != null)
        {
          if (_fieldTower2Carriers.OID_Long == nOid)
          {
            return _fieldTower2Carriers;
          }

          objFound = ((InternalIObject)_fieldTower2Carriers).InternalFindObjectDeep(nOid);
          if (objFound != null)
          {
            return objFound;
          }
        }


        // Resolution happens before the comparison, so a set but unresolved type is loaded
        // whenever the search gets this far.
        if (_fieldType == null && _fieldTypeId.IsLoaded)
        {
          _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<MatrixTrayFeederType>(SessionInstance, _fieldTypeId);
        }

        if (_fieldType != null)
        {
          if (_fieldType.OID_Long == nOid)
          {
            return _fieldType;
          }

          objFound = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
          if (objFound != null)
          {
            return objFound;
          }
        }

        objFound = OnInternalFindObjectDeep(nOid);
        return objFound;
      }
      catch (Exception ex)
      {
        Logger.DoLog("MatrixTrayFeeder.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Method InternalFindServerObject.
    /// Description = This method is used to locate an server object. Powerful when creating Object Graphs
    /// </summary>
    /// <returns></returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Method InternalFindServerObject.
    /// Description = This method is used to locate an server object. Powerful when creating Object Graphs
    /// </summary>
    /// <returns></returns>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        // This object itself is not compared here; only the lists and the type are. The type is
        // matched by the coupler's OID, so it is resolved only when it is the match.
        IObject objFound = null;

        if (_fieldTower1Carriers != null)
        {
          objFound = ((InternalIObject)_fieldTower1Carriers).InternalFindServerObject(nServerObjectId);
          if (objFound != null)
          {
            return objFound;
          }
        }

        if (_fieldTower2Carriers != null)
        {
          objFound = ((InternalIObject)_fieldTower2Carriers).InternalFindServerObject(nServerObjectId);
          if (objFound != null)
          {
            return objFound;
          }
        }


        if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
        {
          if (_fieldType == null)
          {
            _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<MatrixTrayFeederType>(SessionInstance, _fieldTypeId);
          }
          // The log reads _fieldType.ObjectType, so the getter above must have returned an object
          // for this to succeed.
          Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
          return _fieldType;
        }

        objFound = OnInternalFindServerObject(nServerObjectId);
        return objFound;
      }
      catch (Exception ex)
      {
        Logger.DoLog("MatrixTrayFeeder.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Method InternalGetChildServerObjects.
    /// Description = This method returns child server objects of this special type.  The dictionary is
    /// provided so that the objects can be found and returned arranged in a particular hierarchy
    /// level.
    /// </summary>
    /// <returns></returns>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The level is raised once before recursing, so children land one level below the value
        // passed in. For example, when called with 2, both lists and the type receive 3. The
        // increment is local, because the int is passed by value.
        nHierarchyLevel++;

        // Resource lists are skipped entirely, along with their contents.
        if (_fieldTower1Carriers != null && !_fieldTower1Carriers.IsResourceObject)
        {
          ((InternalIObject)_fieldTower1Carriers).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        if (_fieldTower2Carriers != null && !_fieldTower2Carriers.IsResourceObject)
        {
          ((InternalIObject)_fieldTower2Carriers).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }


        // The type is included only if it is already resolved; an OID that sits unresolved in the
        // coupler is not loaded here.
        if (_fieldType != null && !_fieldType.IsResourceObject)
        {
          ((InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("MatrixTrayFeeder.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Method InternalGetChildSubObjects.
    /// Description = This method returns all child objects that are non server objects.  This is 
    /// used primarily to create a list of all objects in the graph that need to be locked
    /// during copy operations.
    /// </summary>
    /// <returns></returns>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // Add this object to the list
        childObjects.Add(this);


        // This object has already been added to the list ahead of its children. Named and resource
        // objects are skipped together with their subtrees, so they never enter the list of
        // objects to lock.
        if (_fieldTower1Carriers != null && !_fieldTower1Carriers.IsResourceObject && !_fieldTower1Carriers.IsNamedObject)
        {
          ((InternalIObject)_fieldTower1Carriers).InternalGetChildSubObjects(childObjects);
        }

        if (_fieldTower2Carriers != null && !_fieldTower2Carriers.IsResourceObject && !_fieldTower2Carriers.IsNamedObject)
        {
          ((InternalIObject)_fieldTower2Carriers).InternalGetChildSubObjects(childObjects);
        }


        if (_fieldType != null && !_fieldType.IsResourceObject && !_fieldType.IsNamedObject)
        {
          ((InternalIObject)_fieldType).InternalGetChildSubObjects(childObjects);
        }

        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("MatrixTrayFeeder.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Method InternalIsReferencedInHierarchy.
    /// Description = This method can be used to determine if this object is present in the hierarchy.
    /// </summary>
    /// <returns>Boolean</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Method InternalIsReferencedInHierarchy.
    /// Description = This method can be used to determine if this object is present in the hierarchy.
    /// </summary>
    /// <returns>Boolean</returns>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        // Uses the same order as InternalFindObject but also checks the type. Unlike the deep
        // find, it only looks at a type that is already resolved and never loads one.
        if (OID_Long == nOid)
        {
          return true;
        }

        if (_fieldTower1Carriers != null)
        {
          if (_fieldTower1Carriers.OID_Long == nOid)
          {
            return true;
          }

          if (((InternalIObject)_fieldTower1Carriers).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }

        if (_fieldTower2Carriers != null)
        {
          if (_fieldTower2Carriers.OID_Long == nOid)
          {
            return true;
          }

          if (((InternalIObject)_fieldTower2Carriers).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }


        if (_fieldType != null)
        {
          if (_fieldType.OID_Long == nOid)
          {
            return true;
          }

          if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }

        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("MatrixTrayFeeder.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    #endregion
  }
}
