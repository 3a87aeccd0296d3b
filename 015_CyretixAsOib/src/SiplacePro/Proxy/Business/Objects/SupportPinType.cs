/*
 * Mirrors on the client a support pin type object held by a remote object service: its primitive
 * values, a comment dictionary, an outline sub-object and a list of external links. Constructors
 * and Load methods fetch a data contract over a channel from SessionManager and pass it to
 * LoadData, which fills the fields, registers the instance in the session's object cache and syncs
 * the collections in place. Setters send each change to the server first, inside a
 * TransactionScope, and then record the old value with RollbackManager so that IUndo.Undo can swap
 * it back. Server notifications update the fields, and the Find and child-gathering methods walk
 * the three sub-members in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Net.Sockets;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyTypes= Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using System.Runtime.Serialization;
using System.Drawing.Design;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;





namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Generated class for SupportPinType
  /// </summary>
  [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
  [System.Serializable]
  public sealed class SupportPinType : ProxyArch.BaseClasses.ServerObjectBase, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo, System.Runtime.Serialization.IDeserializationCallback
  {
    /// <summary>
    /// Called when business rule is checked.
    /// </summary>
    private bool OnIsCompatible_IntBusinessRuleCheck(bool proxyReturn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies deviceInLineSpecies)
    {
      // Hands back the server's answer unchanged; IsCompatible passes its result through here as
      // the last step, so callers get exactly what the channel returned.
      return proxyReturn;
    }

    /// <summary>
    /// Runs after binary deserialization. The object has no live session at this point, so the
    /// session used for deserialization is attached before anything else reads SessionInstance or
    /// _session.
    /// </summary>
    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
    {
      // This must come first: the cache registration and the parent repair below both depend on
      // the session being set.
      SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
      if (_session != null && IsResourceObject)
      {
        // Only resource objects go into the static part of the cache, keyed by the long OID, so
        // later cache lookups return this same instance and not a fresh copy.
        _session.ObjectCache.AddStaticObject(OID_Long, this);
      }
      // Parent links are restored last, once the object already has its session and its cache
      // entry.
      SetParentsAfterDeserialization();
    }

    #region Declarations
    /// <summary>
    /// Base ResourceID, System resource identifier for an original nozzle type (e.g., 412 PP)  or an original feeder type or support pin type on which a user-defined nozzle or a user-defined feeder is based.-attribute value
    /// </summary>
    ProxyBiz.Types.ResourceIDs _fieldBaseTypeID;  
    /// <summary>
    /// Color, Color which will be used to draw the support pin type.-attribute value
    /// </summary>
    System.Drawing.Color _fieldColor;
    /// <summary>
    /// The starting value 2 matches the DefaultValueAttribute on DefaultRadiusTolerance; LoadData
    /// overwrites it with the server value on every load.
    /// </summary>
    private double _fieldDefaultRadiusTolerance = 2;
    /// <summary>
    /// The starting value 1 matches the DefaultValueAttribute on MinimumRadiusAccuracy and is
    /// likewise overwritten by LoadData.
    /// </summary>
    private double _fieldMinimumRadiusAccuracy = 1;
    /// <summary>
    /// Comments, Comments-attribute reference
    /// </summary>
    ProxyArch.Collections.DictionaryProxy<int, string> _fieldComments;
    /// <summary>
    /// RotationSymetricalOutline, The interfering rotation symmetric outline of the support pin type. Important for the calculation of collisions between support pins and components on the board.-attribute reference
    /// </summary>
    RotationSymetricOutline _fieldRotationSymetricalOutline;  
    /// <summary>
    /// StationDeviceId, The device Id of the support pin, that is used on the station software-attribute value
    /// </summary>
    System.Int32 _fieldStationDeviceId;
    /// <summary>
    /// ExternalLinks, Collection which contains references to external documents.-attribute reference
    /// </summary>
    ProxyArch.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
    #endregion

    #region Constructors
    /// <summary>
    /// Default constructor. ONLY WORKS IF CONNECTED TO ONE SPI ADAPTER. Use the overloaded constructor which takes a ProxyArch.Session object if you are connecting to multiple SPI adapters.
    /// </summary>
    [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public SupportPinType() 
    {
      // Creates a new server object in the session's temp folder for this type and loads its data.
      // Every constructor here follows the same pattern: a logging context, a TransactionScope,
      // the object lock, and a retry loop around one channel call.
      using (new Log4NetRuntimeContextScope("SupportPinType()"))
      {
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          // Counts attempts. ForceCheckAlive and HandleCommunicationError receive it by reference,
          // so only those helpers move it toward MaxNumberOfRetryAttempts.
          int nRetry = 0;
          lock (LockObject)
          {
            // The loop ends only through the break after a successful load, a rethrown exception,
            // or nRetry reaching MaxNumberOfRetryAttempts.
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // The server is called only while the session counts as alive, or while it is
                // still initializing. Otherwise the session is probed first.
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // No folder is given, so the object is created in the temp folder that the
                  // session keeps for support pin types.
                  long oidTemp = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.SupportPinType).OID_Long;
                  // GetChannel is resolved before the create call runs, and LoadData then copies
                  // the returned contract into this instance and adds it to the object cache.
                  this.LoadData(GetChannel().CreateFromFolder_Long(oidTemp));
                  // After a successful round trip the session is marked alive again, so later
                  // calls skip the alive probe.
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  // The service is not known to be alive. The helper probes it and may change
                  // nRetry; the loop then tries again.
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
              }
              catch (CommunicationException communicationException)
              {
                // Communication failures do not leave the constructor. The helper records the
                // failure against nRetry and the loop repeats the call.
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
              }
              catch (SocketException socketException)
              {
                // Socket failures are handled in the same way as communication failures, so both
                // count toward the same retry limit.
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
              }
              catch (System.Exception ex)
              {
                // Any other exception is logged and rethrown. Because Commit below is never
                // reached, the using block disposes the transaction scope without committing it.
                Logger.DoLog("SupportPinType(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          // Reached after a successful break, and also when the retry limit ends the loop; in that
          // second case no data has been loaded.
          transactionScope.Commit();
        }
      }
    }
    
    /// <summary>
    /// ONLY WORKS IF CONNECTED TO ONE SPI ADAPTER. Use the overloaded constructor which takes a ProxyArch.Session object if you are connecting to multiple SPI adapters.
    /// </summary>
    [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public SupportPinType(Folder folder) 
    {
      // Creates the new server object in the given folder instead of the temp folder. A null
      // folder fails when folder.OID_Long is read; that exception goes to the general catch, which
      // logs and rethrows it.
      using (new Log4NetRuntimeContextScope("SupportPinType(ProxyBiz.Folder folder)"))
      {
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          int nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // The folder's long OID is the only part of the folder that is sent to the
                  // server.
                  this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
              }
              catch (CommunicationException communicationException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
              }
              catch (SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
              }
              catch (System.Exception ex)
              {
                Logger.DoLog("SupportPinType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    /// <summary>
    /// ONLY WORKS IF CONNECTED TO ONE SPI ADAPTER. Use the overloaded constructor which takes a ProxyArch.Session object if you are connecting to multiple SPI adapters.
    /// </summary>
    [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public SupportPinType(string strName, string strUserText) 
    {
      // Creates the object in the temp folder with a name and user text set in the same server
      // call, so no separate property updates are needed.
      using (new Log4NetRuntimeContextScope("SupportPinType(string strName,string strUserText)"))
      {
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          int nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  long oidTemp = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.SupportPinType).OID_Long;
                  // The name and the user text are passed to the server exactly as given; this
                  // method checks neither of them.
                  this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oidTemp, strName, strUserText));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
              }
              catch (CommunicationException communicationException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
              }
              catch (SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
              }
              catch (System.Exception ex)
              {
                Logger.DoLog("SupportPinType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    /// <summary>
    /// ONLY WORKS IF CONNECTED TO ONE SPI ADAPTER. Use the overloaded constructor which takes a ProxyArch.Session object if you are connecting to multiple SPI adapters.
    /// </summary>
    [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public SupportPinType(Folder folder, string strName, string strUserText) 
    {
      // Creates the object in the given folder with both a name and user text. Retry and error
      // handling are the same as in the parameterless constructor.
      using (new Log4NetRuntimeContextScope("SupportPinType(ProxyBiz.Folder folder,string strName,string strUserText)"))
      {
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          int nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // This single channel call does both the creation and the naming, so a failure
                  // leaves nothing half-named on the client side.
                  this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
              }
              catch (CommunicationException communicationException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
              }
              catch (SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
              }
              catch (System.Exception ex)
              {
                Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    /// <summary>
    /// ONLY WORKS IF CONNECTED TO ONE SPI ADAPTER. Use the overloaded constructor which takes a ProxyArch.Session object if you are connecting to multiple SPI adapters.
    /// </summary>
    [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public SupportPinType(Folder folder, string strName) 
    {
      // Creates the object in the given folder with a name only. The server call variant used here
      // has no user text parameter.
      using (new Log4NetRuntimeContextScope("SupportPinType(ProxyBiz.Folder folder,string strName)"))
      {
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          int nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // A different channel method is used than in the name-and-user-text overloads;
                  // only the folder OID and the name are sent.
                  this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
              }
              catch (CommunicationException communicationException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
              }
              catch (SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
              }
              catch (System.Exception ex)
              {
                Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    /// <summary>
    /// Default constructor.
    /// </summary>
    public SupportPinType(ProxyArch.Objects.Session session)
      : base(session)
    {
      // Session-aware form of the parameterless constructor. base(session) attaches the session
      // before SessionInstance is used below, whereas the obsolete overloads rely on whatever
      // session the implicit base constructor provides.
      using (new Log4NetRuntimeContextScope("SupportPinType(ProxyArch.Session session)"))
      {
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          int nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // As in the obsolete form, the temp folder comes from this constructor's own
                  // session, so objects built for different sessions land in separate temp
                  // folders.
                  long oidTemp = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.SupportPinType).OID_Long;
                  this.LoadData(GetChannel().CreateFromFolder_Long(oidTemp));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
              }
              catch (CommunicationException communicationException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
              }
              catch (SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
              }
              catch (System.Exception ex)
              {
                Logger.DoLog("SupportPinType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    /// <summary>
    /// Parameter constructor.
    /// </summary>
    public SupportPinType(Folder folder, ProxyArch.Objects.Session session)
      : base(session)
    {
      // Session-aware creation in the given folder. The folder's OID is sent over the channel of
      // this session, so the folder must belong to the same server.
      using (new Log4NetRuntimeContextScope("SupportPinType(ProxyBiz.Folder folder, ProxyArch.Session session)"))
      {
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          int nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // A folder that is null fails at folder.OID_Long; the general catch logs and
                  // rethrows the exception, and the transaction is left uncommitted.
                  this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
              }
              catch (CommunicationException communicationException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
              }
              catch (SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
              }
              catch (System.Exception ex)
              {
                Logger.DoLog("SupportPinType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    /// <summary>
    /// Parameter constructor.
    /// </summary>
    public SupportPinType(string strName, string strUserText, ProxyArch.Objects.Session session)
      : base(session)
    {
      // Session-aware creation in the temp folder with a name and user text. Apart from the
      // session, it behaves like the obsolete two-string overload.
      using (new Log4NetRuntimeContextScope("SupportPinType(string strName,string strUserText, ProxyArch.Session session)"))
      {
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          int nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  long oidTemp = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.SupportPinType).OID_Long;
                  // The temp folder OID is looked up on each attempt, inside the try block, so a
                  // failed lookup is retried together with the create call.
                  this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oidTemp, strName, strUserText));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
              }
              catch (CommunicationException communicationException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
              }
              catch (SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
              }
              catch (System.Exception ex)
              {
                Logger.DoLog("SupportPinType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    /// <summary>
    /// Parameter constructor.
    /// </summary>
    public SupportPinType(Folder folder,string strName, string strUserText, ProxyArch.Objects.Session session)
      : base(session)
    {
      // Session-aware creation in a given folder with name and user text; the folder, strings and
      // session are all fixed for the whole retry loop.
      using (new Log4NetRuntimeContextScope("SupportPinType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
      {
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          int nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // Only the folder OID, the name and the user text cross the channel; the result
                  // is loaded as in the other constructors.
                  this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
              }
              catch (CommunicationException communicationException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
              }
              catch (SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
              }
              catch (System.Exception ex)
              {
                Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }

    /// <summary>
    /// Parameter constructor.
    /// </summary>
    public SupportPinType(Folder folder,string strName, ProxyArch.Objects.Session session)
      : base(session)
    {
      // Session-aware creation in a given folder with a name only; it mirrors the obsolete
      // folder-and-name overload.
      using (new Log4NetRuntimeContextScope("SupportPinType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
      {
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          int nRetry = 0;
          lock (LockObject)
          {
            while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // Uses the name-only create call, so no user text is set on the new object.
                  this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                }
              }
              catch (CommunicationException communicationException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
              }
              catch (SocketException socketException)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
              }
              catch (System.Exception ex)
              {
                Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    #endregion

    #region Private workers

    /// <summary>
    /// Builds the proxy of an existing server object by its long OID. Load(long) does the retried
    /// fetch; no TransactionScope is opened, because nothing is created.
    /// </summary>
    internal SupportPinType(long nOid, ProxyArch.Objects.Session session) : base(session)
    {
      Load(nOid);
    }
    
    /// <summary>
    /// Builds the proxy of an existing server object that is found by a path string, using
    /// Load(string).
    /// </summary>
    internal SupportPinType(string strPath, ProxyArch.Objects.Session session) : base(session)
    {
      Load(strPath);
    }
    
    /// <summary>
    /// Wraps a data contract that has already been fetched, with no server call; LoadData fills the
    /// fields and adds this instance to the cache.
    /// </summary>
    internal SupportPinType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType data, ProxyArch.Objects.Session session): base(session)
    {
      LoadData(data);
    }

    /// <summary>
    /// Accepts the base contract type and casts it. Data of any other runtime type throws
    /// InvalidCastException before anything is loaded.
    /// </summary>
    internal SupportPinType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session) : base(session)
    {
      LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType)data);
    }

    /// <summary>
    /// Returns proxies for many OIDs while making at most one remote call. Cached instances are
    /// reused, and only the rest are fetched with LoadMultiple. The result maps each found OID to
    /// its proxy; OIDs that are not found are left out.
    /// </summary>
    internal static Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Objects.Session session)
    {
      // The capacity is sized to the full request, because the result can hold both cached and
      // fetched objects.
      Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> retVal = new Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
      Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType> remoteObjects = null;

      //gather already loaded objects
      foreach (long oid in idsOfObjects)
      {
        // The cast with as yields null when the cached object for this OID is of another type, so
        // such OIDs are treated as not cached and get fetched.
        SupportPinType namedObj = session.ObjectCache.GetServerObject(oid) as SupportPinType;
        if (namedObj != null)
        {
          // An OID that appears twice in the list and is cached makes Dictionary.Add throw
          // ArgumentException on the second occurrence.
          retVal.Add(oid, namedObj);
        }
      }
      // The caller's own list is modified here. After this step it holds only the OIDs that still
      // need fetching, which the caller can see after the call returns.
      foreach (KeyValuePair<long, ProxyArch.BaseClasses.NamedObjectBase> kvp in retVal)
      {
        // List.Remove removes only the first occurrence of the OID, so a duplicated OID stays in
        // the list once more.
        idsOfObjects.Remove(kvp.Key);
      }
      
      // When every OID was already cached, there is no server round trip at all.
      if (idsOfObjects.Count > 0)
      {
        int nRetry = 0;
        while (nRetry < session.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (session.IsServiceAlive || session.IsInitializing)
            {
              // One batched request is made for all remaining OIDs. It uses the static channel
              // lookup because there is no instance, and so no GetChannel, here.
              remoteObjects = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISupportPinType>("ISupportPinType", session).LoadMultiple(idsOfObjects);
              session.IsServiceAlive = true;
              break;
            }
            else
            {
              ReliableChannelHelper.ForceCheckAlive(session, ref nRetry);
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, session);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, session);
          }
          catch (System.Exception ex)
          {
            Logger.DoLog("SupportPinType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
      // remoteObjects stays null when nothing had to be fetched or when the retry limit ended the
      // loop; in both cases only cached objects are returned.
      if (remoteObjects != null)
      {
        foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType> kvp in remoteObjects)
        {
          // Null entries from the server are skipped, so those OIDs are missing from the result
          // instead of being mapped to null.
          if (kvp.Value != null)
          {
            // The data constructor calls LoadData, which also adds the new proxy to the session's
            // object cache for later lookups.
            SupportPinType obj = new SupportPinType(kvp.Value, session);
            retVal.Add(kvp.Key, obj);
          }
        }
      }
      return retVal;
    }

    /// <summary>
    /// Fetches the object by long OID with retries under the object lock. Unlike the constructors
    /// it opens no TransactionScope, because it only reads.
    /// </summary>
    private void Load(long nOid)
    {
      int nRetry = 0;
      lock (LockObject)
      {
        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
            {
              // LoadNi_Long returns the full data contract, and LoadData applies it. Failures are
              // handled by the catch blocks below.
              LoadData(GetChannel().LoadNi_Long(nOid));
              SessionInstance.IsServiceAlive = true;
              break;
            }
            else
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
          }
          catch (System.Exception ex)
          {
            // The log text says int, but the parameter is long; the OID is not part of the
            // message.
            Logger.DoLog("SupportPinType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
    }
    
    /// <summary>
    /// Same retried read as Load(long), but the object is found by a path string.
    /// </summary>
    private void Load(string strPath)
    {
      int nRetry = 0;
      lock (LockObject)
      {
        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
            {
              // The path string is sent to the server as given; resolving it to an object is left
              // to the server.
              LoadData(GetChannel().LoadNi(strPath));
              SessionInstance.IsServiceAlive = true;
              break;
            }
            else
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
            }
          }
          catch (CommunicationException communicationException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
          }
          catch (SocketException socketException)
          {
            ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
          }
          catch (System.Exception ex)
          {
            Logger.DoLog("SupportPinType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Entry point for loading from the base contract type. Data of any other type is ignored
    /// silently: no fields change and no error is raised.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType cData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType;
      if (cData != null)
      {
        this.LoadData(cData);
      }
    }

    /// <summary>
    /// Applies a server data contract to this proxy under the object lock. It resolves the OID,
    /// registers the proxy in the cache, copies the primitives, and syncs Comments, the outline and
    /// ExternalLinks in place, so existing collection instances and their handlers are kept.
    /// </summary>
    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType data)
    {
      lock (LockObject)
      {
        // Logged before any checks, so every call shows up, including the ones that return early.
        Logger.DoLog("Loading SupportPinType with OID: {0}", data.OID_Long);     

        // A resource object that has been loaded once is never reloaded, so Reload on such an
        // object fetches data but changes nothing locally.
        if (IsLoaded && IsResourceObject)
        {
          return;
        }

        // IsLoaded is false for the whole load and becomes true only at the end. An exception
        // part-way through leaves it false.
        IsLoaded = false;

        // Negative OIDs are temporary ids. If the session has mapped one, the final OID replaces
        // it in the contract itself; for example, -5 mapped to 1234 loads as 1234. An unmapped
        // negative OID is kept.
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }

        // The OID is set before base.LoadData and before cache registration, so the cache key is
        // the resolved OID and not the temporary one.
        SetOid(data.OID_Long);
        base.LoadData(data);
        // Registered before the collections are filled, so the cache can already return this
        // instance while the rest of the load runs.
        SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
        

        // The integer is cast to the enum without checking; a number with no named member is still
        // stored as that numeric value.
        this._fieldBaseTypeID = (ProxyBiz.Types.ResourceIDs)data.BaseTypeID_Int;
        this._fieldColor = data.Color;
        this._fieldDefaultRadiusTolerance = data.DefaultRadiusTolerance;
        this._fieldMinimumRadiusAccuracy = data.MinimumRadiusAccuracy;
        this._fieldStationDeviceId = data.StationDeviceId;

        #region Comments

        //Check if we have to instanciate a new collection, otherwise just sync the data
        if (this._fieldComments == null)
        {
          // A fresh list holding a single false entry is passed to the dictionary proxy
          // constructor below; it is built only when the collection is first created.
          List<bool> uniqueKeys = new List<bool>();
          uniqueKeys.Add(false);
          //Create collection from scratch
          if (this.IsResourceObject)
          {
            // For a resource object the dictionary gets no association id and no change handlers,
            // so this class sends no server call when its entries change.
            this._fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, uniqueKeys);
          }
          else
          {
            // For an editable object the association id ties the dictionary to the Comments
            // association on the server.
            this._fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(SessionInstance, this, ProxyTypes.AssociationId.SupportPinType_m_spComments, false, uniqueKeys);
            // These handlers forward adds, removals and clears on the dictionary to the server,
            // using the channel calls below.
            this._fieldComments.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsAdding);
            this._fieldComments.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsRemoving);
            this._fieldComments.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsClearing);
          };
          // When the server sends no comments, the new dictionary stays empty.
          if (data.Comments_CR_Long != null)
          {
            foreach (KeyValuePair<int, KeyValuePair<long, string>> collItem in data.Comments_CR_Long)
            {
              int key = collItem.Key;
              string value = collItem.Value.Value;
              long coll_oid = collItem.Value.Key;
              // Each entry keeps the server's record OID alongside the key and the text; the sync
              // path later uses that OID to tell unchanged entries from replaced ones.
              this._fieldComments.AddInternal(key, value, coll_oid);
            }
          }
        }
        else
        {
          // The dictionary already exists, so it is updated in place and keeps its identity and
          // its event handlers.
          if (data.Comments_CR_Long != null)
          {
            //Sync collection (only modify what is needed)
            //over all keys currently in the collection been transferred
            List<int> collKeysFieldComments = ProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
            foreach (KeyValuePair<int, KeyValuePair<long, string>> collItem in data.Comments_CR_Long)
            {
              int key = collItem.Key;
              string value = collItem.Value.Value;
              long coll_oid = collItem.Value.Key;
              // An entry whose key and record OID both already match is left untouched; only new
              // or changed records go on to the steps below.
              if (!this._fieldComments.ContainsCollectionRecord(key, coll_oid))
              {
                if (this._fieldComments.ContainsKey(key))
                {
                  // A key that exists with a different record is removed and then dropped from the
                  // removal list, so it is not removed a second time after being re-added.
                  this._fieldComments.RemoveInternal(key);
                  collKeysFieldComments.Remove(key);
                }
                this._fieldComments.AddInternal(key, value, coll_oid);
              }
            }
            // Keys that the server no longer sends are removed here, after all incoming entries
            // have been applied.
            foreach (int key in collKeysFieldComments)
            {
              this._fieldComments.RemoveInternal(key);
            }
          }
          else
          {
            // A null comment collection from the server empties the local dictionary instead of
            // leaving old entries in place.
            this._fieldComments.ClearInternal();
          }
        }

        #endregion

        #region RotationSymetricalOutline
        // The outline is a single owned sub-object; null data from the server clears the reference
        // below.
        if (data.RotationSymetricalOutline != null)
        {
          // The same OID and the same object type mean the same outline, so it is refreshed in
          // place and references held elsewhere stay valid.
          if (this._fieldRotationSymetricalOutline != null && this._fieldRotationSymetricalOutline.OID_Long == data.RotationSymetricalOutline.OID_Long && (int)this._fieldRotationSymetricalOutline.ObjectType == data.RotationSymetricalOutline.ObjectType_Int)
          {
            //Reference already set. Just refresh data
            this._fieldRotationSymetricalOutline.LoadData(data.RotationSymetricalOutline);
          }
          else
          {
            // A different or missing outline is obtained through the helper, which receives this
            // object as owner and the outline association id.
            this._fieldRotationSymetricalOutline = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline, RotationSymetricOutline>(SessionInstance, data.RotationSymetricalOutline, this, ProxyTypes.AssociationId.SupportPinType_m_spRotationSymetricalOutline, false);
          }
        }
        else
        {
          // The server reports no outline, so the local reference is dropped as well.
          this._fieldRotationSymetricalOutline = null;
        }
        #endregion

        #region ExternalLinks
        //Check if we have to instanciate a new collection, otherwise just sync the data
        if (this._fieldExternalLinks == null)
        {
          //Create collection from scratch
          if (this.IsResourceObject)
          {
            // Like Comments: a resource object gets a list without association id and without
            // handlers.
            this._fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
          }
          else
          {
            // The association id links the list to the ExternalLinks association on the server.
            this._fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(SessionInstance, this, ProxyTypes.AssociationId.SupportPinType_m_spExternalLinks, false, false);
            // Five handlers cover add, remove, clear, swap and move, so every kind of change to
            // the list order or content reaches the server.
            this._fieldExternalLinks.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksAdding);
            this._fieldExternalLinks.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksRemoving);
            this._fieldExternalLinks.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksClearing);
            this._fieldExternalLinks.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksSwapping);
            this._fieldExternalLinks.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksMoving);
          };
          // No links from the server leave the new list empty.
          if (data.ExternalLinks != null)
          {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
            {
              // Each link is obtained through the helper, with the list as its owner, and then
              // added to the list.
              ExternalLink collItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, this._fieldExternalLinks, ProxyTypes.AssociationId.SupportPinType_m_spExternalLinks, false);
              this._fieldExternalLinks.AddInternal(collItem);
            }
          }
        }
        else
        {
          if (data.ExternalLinks != null)
          {
            // The helper returns existing link proxies keyed by their position in the incoming
            // list, so proxies can be reused where the same link comes back.
            Dictionary<long, ExternalLink> collReordered = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);
            //Sync collection (only modify what is needed)
            List<ExternalLink> collItems = new List<ExternalLink>(data.ExternalLinks.Count);
            // i is the position in the incoming list. For example, if the helper maps position 0
            // to an existing proxy, the first incoming link refreshes that proxy instead of
            // creating a new one.
            long i = 0;
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
            {
              ExternalLink collItem = null;
              if (collReordered.ContainsKey(i))
              {
                collItem = collReordered[i];
                // A reused proxy is refreshed from the incoming data, so objects held by callers
                // keep up with the server.
                collItem.LoadData(item);
              }
              else
              {
                // A link with no matching existing proxy is obtained through the helper, as on
                // first load.
                collItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, this._fieldExternalLinks, ProxyTypes.AssociationId.SupportPinType_m_spExternalLinks, false);
              }
              collItems.Add(collItem);
              i++;
            }
            // The complete ordered list is handed over at once, so the local order matches the
            // server order.
            this._fieldExternalLinks.SyncInternal(collItems);
          }
          else
          {
            // A null list from the server clears all local links.
            this._fieldExternalLinks.ClearInternal();
          }
        }

        #endregion
        // The object type is set after the fields and collections have been filled.
        UpdateObjectType(ProxyTypes.ObjectType.SupportPinType);

        // The completion hook runs before IsLoaded becomes true, so it still sees the object as
        // loading.
        OnLoadDataComplete(data);
        // Reached only when every step above succeeded, which also ends the early-return window
        // for resource objects.
        IsLoaded = true;
      }
    }

    /// <summary>
    /// Re-Loads this object.
    /// </summary>
    internal override void ReloadInitialize()
    {
      // Reloads without a retry loop or alive check: a failure is logged and rethrown at once.
      try
      {
        lock (LockObject)
        {
          // Fetches by the current OID, so the object must already have a valid OID before this
          // runs.
          Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType dataSupportPinType = GetChannel().LoadNi_Long(OID_Long);
          LoadData(dataSupportPinType);
          // The session is marked alive only after LoadData has returned normally.
          SessionInstance.IsServiceAlive = true;
        }
      }
      catch (System.Exception ex)
      {
        Logger.DoLog("SupportPinType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion

    #region Public methods
    /// <summary>
    /// Reloads this object.
    /// </summary>
    public override void Reload()
    {
      // Public reload with the usual retry loop. It refetches by the current OID and applies the
      // data through LoadData.
      using (new Log4NetRuntimeContextScope("Reload"))
      {
        int nRetry = 0;
        lock (LockObject)
        {
          while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
              {
                // For a resource object that is already loaded, LoadData returns at once, so this
                // fetch has no local effect.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType dataSupportPinType = GetChannel().LoadNi_Long(OID_Long);
                LoadData(dataSupportPinType);
                SessionInstance.IsServiceAlive = true;
                break;
              }
              else
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
              }
            }
            catch (CommunicationException communicationException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
            }
            catch (SocketException socketException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
            }
            catch (System.Exception ex)
            {
              Logger.DoLog("SupportPinType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }
    #endregion

    #region Collection Events
    /// <summary>
    /// Sends a new comment to the server and returns the server's result, so the dictionary proxy
    /// can store it with the entry.
    /// </summary>
    private long OnCommentsAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
      {
        long retVal = -1;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            // The key must be an int and the value a string; any other types throw
            // InvalidCastException before the server is called.
            retVal = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
          }
          // Commit runs only after the server call has returned; an exception leaves the scope
          // uncommitted.
          transactionScope.Commit();
        }
        return retVal;
      }
    }
    /// <summary>
    /// Called when data in collection Comments is to be Removed.
    /// </summary>
    private long OnCommentsRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
      {
        // Returns -1 whatever the server does; the removal is sent by key.
        long retVal = -1;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            // Only the key goes to the server; the comment text is not sent.
            GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }
    /// <summary>
    /// Called when Comments is to be Cleared.
    /// </summary>
    private long OnCommentsClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
      {
        // Returns -1 after asking the server to clear all comments of this object.
        long retVal = -1;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            // One call clears the whole collection on the server; there is no call per entry.
            GetChannel().CommentsClear_Long(OID_Long);
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }

    /// <summary>
    /// Called when data in collection ExternalLinks is to be Added.
    /// </summary>
    private long OnExternalLinksAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
      {
        long retVal = -1;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          //Validate that the object belongs to the same session
          ValidateObjectSessionInstances(args.Item);
          lock (LockObject)
          {
            // The session check runs before the call, so a link from another session throws before
            // anything is sent. Only the link's OID crosses the channel.
            GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }
    /// <summary>
    /// Called when data in collection ExternalLinks is to be Removed.
    /// </summary>
    private long OnExternalLinksRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
      {
        long retVal = -1;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            // The index is taken from the current ExternalLinks list, so the item must still be in
            // it when this runs; the server removes by position, not by OID.
            GetChannel().ExternalLinksRemove_Long(OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }
    /// <summary>
    /// Called when ExternalLinks is to be Cleared.
    /// </summary>
    private long OnExternalLinksClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
      {
        long retVal = -1;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            // Clears all links of this object on the server in one call and returns -1.
            GetChannel().ExternalLinksClear_Long(OID_Long);
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }
    /// <summary>
    /// Called when a item in collection ExternalLinks is to be Swapped.
    /// </summary>
    private long OnExternalLinksSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
      {
        long retVal = -1;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            // The two positions from the event args go to the server unchanged; their meaning as
            // indices is defined by the list proxy.
            GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }
    /// <summary>
    /// Called when a item in collection ExternalLinks is to be Moved.
    /// </summary>
    private long OnExternalLinksMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
      {
        long retVal = -1;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            // Moves use the same pair of values from the event args as swaps, but call the
            // server's move operation.
            GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }
    #endregion

    #region Public properties
    /// <summary>
    /// Base ResourceID, System resource identifier for an original nozzle type (e.g., 412 PP)  or an original feeder type or support pin type on which a user-defined nozzle or a user-defined feeder is based.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Base ResourceID, System resource identifier for an original nozzle type (e.g., 412 PP)  or an original feeder type or support pin type on which a user-defined nozzle or a user-defined feeder is based.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
    [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined)]
    public ProxyBiz.Types.ResourceIDs BaseTypeID
    {
      get
      {
        // Returns the cached value from the last load, set or notification, with no server call.
        return this._fieldBaseTypeID;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ResourceIDs BaseTypeID"))
        {
          // Resource objects are read-only here. The setter logs a warning and returns, and the
          // value stays as it was.
          if (this.IsResourceObject)
          {
            Logger.DoLog("SupportPinType.BaseTypeID: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
            return;
          }
          // Setting the current value again makes no server call and adds no rollback entry.
          if (this._fieldBaseTypeID.Equals(value)) { return; }

          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            int nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                  {
                    // The server is updated first. If this call throws, the rollback record and
                    // the local field below stay unchanged.
                    GetChannel().set_BaseTypeID_Int_Long(OID_Long, (int)value);
                    // The old value is recorded before the field is overwritten, so IUndo.Undo can
                    // restore it later.
                    RollbackManager.Set(this._fieldBaseTypeID, ProxyTypes.PropertyId.SupportPinType_BaseTypeID, this);
                    this._fieldBaseTypeID = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                  else
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                }
                catch (CommunicationException communicationException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                }
                catch (SocketException socketException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                }
                catch (System.Exception ex)
                {
                  Logger.DoLog("SupportPinType:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            // Commit is reached after success or after the retry limit ends the loop; in the
            // second case the field still holds the old value.
            transactionScope.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Color which will be used to draw the support pin type.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Color which will be used to draw the support pin type.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
    [System.ComponentModel.DefaultValueAttribute((string)null)]
    public System.Drawing.Color Color
    {
      get
      {
        return this._fieldColor;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
        {
          if (this.IsResourceObject)
          {
            Logger.DoLog("SupportPinType.Color: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
            return;
          }
          // Color.Equals compares name and state as well as ARGB, so Color.Red and
          // Color.FromArgb(255, 255, 0, 0) count as different and the second one is sent.
          if (this._fieldColor.Equals(value)) { return; }

          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            int nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                  {
                    // The Color struct is passed to the channel as is, not converted to a number.
                    GetChannel().set_Color_Long(OID_Long, value);
                    // The old color is recorded with its own property id, which IUndo.Undo later
                    // uses to pick the right field.
                    RollbackManager.Set(this._fieldColor, ProxyTypes.PropertyId.SupportPinType_Color, this);
                    this._fieldColor = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                  else
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                }
                catch (CommunicationException communicationException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                }
                catch (SocketException socketException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                }
                catch (System.Exception ex)
                {
                  Logger.DoLog("SupportPinType:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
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
    /// Comments
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Int, ProxyTypes.PropertyId.CommentCollection_Token1)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.String, ProxyTypes.PropertyId.CommentCollection_Token2)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public ProxyArch.Collections.DictionaryProxy<int, string> Comments
    {
      get
      {
        // Returns the same dictionary instance that LoadData keeps in sync; it is null until the
        // first load.
        return this._fieldComments;
      }
    }
    
    /// <summary>
    /// Describes the default value of the tolerance radius of a pin position.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Describes the default value of the tolerance radius of a pin position.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 1000)]
    [System.ComponentModel.DefaultValueAttribute(2)]
    public double DefaultRadiusTolerance
    {
      get
      {
        // Holds 2 until the first load replaces it with the server value.
        return this._fieldDefaultRadiusTolerance;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_double DefaultRadiusTolerance"))
        {
          if (this.IsResourceObject)
          {
            Logger.DoLog("SupportPinType.DefaultRadiusTolerance: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
            return;
          }
          // double.Equals treats NaN as equal to NaN, so setting NaN twice makes no second server
          // call.
          if (this._fieldDefaultRadiusTolerance.Equals(value)) { return; }

          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            int nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                  {
                    // The value is sent unchanged; this setter applies no range check of its own.
                    GetChannel().set_DefaultRadiusTolerance_Long(OID_Long, value);
                    // The rollback entry stores the tolerance as it was before this set.
                    RollbackManager.Set(this._fieldDefaultRadiusTolerance, ProxyTypes.PropertyId.SupportPinType_DefaultRadiusTolerance, this);
                    this._fieldDefaultRadiusTolerance = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                  else
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                }
                catch (CommunicationException communicationException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                }
                catch (SocketException socketException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                }
                catch (System.Exception ex)
                {
                  Logger.DoLog("SupportPinType:double DefaultRadiusTolerance: Got exception!", Logger.LogLevel.Error, ex);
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
    /// Describes minimum positioning accuracy of a pin.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Describes minimum positioning accuracy of a pin.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 1000)]
    [System.ComponentModel.DefaultValueAttribute(1)]
    public double MinimumRadiusAccuracy
    {
      get
      {
        // Holds 1 until the first load replaces it with the server value.
        return this._fieldMinimumRadiusAccuracy;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_double MinimumRadiusAccuracy"))
        {
          if (this.IsResourceObject)
          {
            Logger.DoLog("SupportPinType.MinimumRadiusAccuracy: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
            return;
          }
          // An unchanged value returns before any transaction is opened.
          if (this._fieldMinimumRadiusAccuracy.Equals(value)) { return; }

          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            int nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                  {
                    // The new accuracy goes to the server before any local state changes.
                    GetChannel().set_MinimumRadiusAccuracy_Long(OID_Long, value);
                    RollbackManager.Set(this._fieldMinimumRadiusAccuracy, ProxyTypes.PropertyId.SupportPinType_MinimumRadiusAccuracy, this);
                    this._fieldMinimumRadiusAccuracy = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                  else
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                }
                catch (CommunicationException communicationException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                }
                catch (SocketException socketException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                }
                catch (System.Exception ex)
                {
                  Logger.DoLog("SupportPinType:double MinimumRadiusAccuracy: Got exception!", Logger.LogLevel.Error, ex);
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
    /// The interfering rotation symmetric outline of the support pin type. Important for the calculation of collisions between support pins and components on the board.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The interfering rotation symmetric outline of the support pin type. Important for the calculation of collisions between support pins and components on the board.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public RotationSymetricOutline RotationSymetricalOutline
    {
      get
      {
        // Read-only from outside: the outline changes only through LoadData, notifications or
        // sub-object deletion.
        return this._fieldRotationSymetricalOutline;
      }
    }
    
    /// <summary>
    /// The device Id of the support pin, that is used on the station software
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The device Id of the support pin, that is used on the station software")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
    [System.ComponentModel.DefaultValueAttribute(0)]
    public System.Int32 StationDeviceId
    {
      get
      {
        // Returns the cached device id; 0 matches the declared default value.
        return this._fieldStationDeviceId;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_int StationDeviceId"))
        {
          if (this.IsResourceObject)
          {
            Logger.DoLog("SupportPinType.StationDeviceId: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
            return;
          }
          // Int32.Equals compares the numbers exactly, so only a real change reaches the server.
          if (this._fieldStationDeviceId.Equals(value)) { return; }

          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            int nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                  {
                    // Sent first; the rollback entry and the local field follow only after the
                    // server call has returned.
                    GetChannel().set_StationDeviceId_Long(OID_Long, value);
                    RollbackManager.Set(this._fieldStationDeviceId, ProxyTypes.PropertyId.SupportPinType_StationDeviceId, this);
                    this._fieldStationDeviceId = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                  else
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                }
                catch (CommunicationException communicationException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                }
                catch (SocketException socketException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                }
                catch (System.Exception ex)
                {
                  Logger.DoLog("SupportPinType:int StationDeviceId: Got exception!", Logger.LogLevel.Error, ex);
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
    /// Collection which contains references to external documents.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.ExternalLinkCollection_Token1)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public ProxyArch.Collections.ListProxy<ExternalLink> ExternalLinks
    {
      get
      {
        // Returns the list instance that LoadData keeps in sync; it is null until the first load.
        return this._fieldExternalLinks;
      }
    }
                        /// <summary>
    /// True if the type is custom
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public bool IsCustomObject
    {
      // Nothing is cached: each read is a server call with retries. With no session it returns
      // false at once.
      get
      {
        using (new Log4NetRuntimeContextScope("get_bool IsCustomObject"))
        {
    
          bool retVal = false;
          int nRetry = 0;
          if (SessionInstance != null)
          {
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                  {
                    // A successful read ends the loop; if the retry limit is reached first, false
                    // is returned.
                    retVal = GetChannel().get_IsCustomObject_Long(OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                  else
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                }
                catch (CommunicationException communicationException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                }
                catch (SocketException socketException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                }
                catch (System.Exception ex)
                {
                  Logger.DoLog("SupportPinType:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
          }
          return retVal;
        }
      }
    }
                        /// <summary>
    /// Returns the base object type of this custom type
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseResourceObjectId
    {
      // Asks the server on each read. It returns Undefined when there is no session or when the
      // retry limit ends the loop.
      get
      {
        using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.ResourceIDs BaseResourceObjectId"))
        {
    
          ProxyBiz.Types.ResourceIDs retVal = ProxyBiz.Types.ResourceIDs.Undefined;
          int nRetry = 0;
          if (SessionInstance != null)
          {
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                  {
                    // The integer from the server is cast to the enum without checking that it
                    // names a member.
                    retVal = (ProxyBiz.Types.ResourceIDs)GetChannel().get_BaseResourceObjectId_Int_Long(OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                  else
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                }
                catch (CommunicationException communicationException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                }
                catch (SocketException socketException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                }
                catch (System.Exception ex)
                {
                  Logger.DoLog("SupportPinType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
          }
          return retVal;
        }
      }
    }
                        /// <summary>
    /// Returns the pin outer radius
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public double PinTipRadius
    {
      // Read from the server on each access; 0 when there is no session or when the retries run
      // out.
      get
      {
        using (new Log4NetRuntimeContextScope("get_double PinTipRadius"))
        {
    
          double retVal = 0;
          int nRetry = 0;
          if (SessionInstance != null)
          {
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                  {
                    // The channel result is cast to double before it is returned.
                    retVal = (double)GetChannel().get_PinTipRadius_Long(OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                  else
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                }
                catch (CommunicationException communicationException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                }
                catch (SocketException socketException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                }
                catch (System.Exception ex)
                {
                  Logger.DoLog("SupportPinType:double PinTipRadius: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
          }
          return retVal;
        }
      }
    }
                        /// <summary>
    /// Returns the maximum pin radius needed for collision
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public double MaximumInterferingRadius
    {
      // Also read remotely on every access, with the same fallback to 0.
      get
      {
        using (new Log4NetRuntimeContextScope("get_double MaximumInterferingRadius"))
        {
    
          double retVal = 0;
          int nRetry = 0;
          if (SessionInstance != null)
          {
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                  {
                    // Each call is a full round trip, so callers that need the value repeatedly
                    // may want to keep it.
                    retVal = (double)GetChannel().get_MaximumInterferingRadius_Long(OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                  else
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                }
                catch (CommunicationException communicationException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                }
                catch (SocketException socketException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                }
                catch (System.Exception ex)
                {
                  Logger.DoLog("SupportPinType:double MaximumInterferingRadius: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
          }
          return retVal;
        }
      }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Asks the server whether this pin type fits the given device species. Only communication and
    /// socket errors are retried; any other exception leaves the loop and reaches the outer catch,
    /// which logs it and rethrows it.
    /// </summary>
    public bool IsCompatible(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceInLineSpecies deviceInLineSpecies)
    {
      using (new Log4NetRuntimeContextScope("IsCompatible_Int_Long"))
      {
        try
        {
          // The enum is sent as its integer value.
          int pDeviceInLineSpecies = (int)deviceInLineSpecies;
          bool retVal = false;
          bool bRetVal = false;
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            int nRetry = 0;
            lock (LockObject)
            {
              while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                  {
                    // bRetVal keeps the value false unless this call succeeds, so running out of
                    // retries yields false.
                    bRetVal = GetChannel().IsCompatible_Int_Long(OID_Long, pDeviceInLineSpecies);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                  else
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                  }
                }
                catch (CommunicationException communicationException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                }
                catch (SocketException socketException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                }
              }
            }
            // The result is copied out before Commit, so the value no longer depends on the scope.
            retVal = bRetVal;
            transactionScope.Commit();
          }
          // Applied after the transaction has committed; the hook returns the value unchanged.
          retVal = OnIsCompatible_IntBusinessRuleCheck(retVal, deviceInLineSpecies);
          return retVal;
        }
        catch (System.Exception ex)
        {
          // Also catches exceptions from the transaction scope itself, not only those from the
          // channel call.
          Logger.DoLog("SupportPinType.IsCompatible_Int(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }
    #endregion Methods

    #region Private methods
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISupportPinType GetChannel()
    {
      // The channel is looked up on every call by contract name and session; this class keeps no
      // reference to it.
      return ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISupportPinType>("ISupportPinType", SessionInstance);
    }

    object ProxyArch.Interfaces.IProxy.GetProxy()
    {
      // Returns the same session-bound channel that this class uses, for callers that work through
      // IProxy.
      return GetChannel();
    }

    /// <summary>
    /// Processes the create notification.
    /// </summary>
    /// <param name="notificationCreate"></param>
    internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      // A create notification is routed by its association id to the sub-member that owns it.
      switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int)
      {
        case ProxyTypes.AssociationId.SupportPinType_m_spComments:
          // The dictionary proxy handles new comment records itself.
          this._fieldComments.ProcessCreateNotification(notificationCreate);
          break;
        case ProxyTypes.AssociationId.SupportPinType_m_spRotationSymetricalOutline:
          // The outline is created only when none is present or its OID is still 0, so a
          // notification for a loaded outline is ignored.
          if (this._fieldRotationSymetricalOutline == null || this._fieldRotationSymetricalOutline.OID_Long == 0)
          {
            this._fieldRotationSymetricalOutline = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<RotationSymetricOutline>(SessionInstance, notificationCreate, this);
          }
          break;
        case ProxyTypes.AssociationId.SupportPinType_m_spExternalLinks:
          // The list proxy adds the new link itself.
          this._fieldExternalLinks.ProcessCreateNotification(notificationCreate);
          break;
        default:
          // Unknown associations go to the custom hook.
          this.OnCustomProcessCreateNotification(notificationCreate);
          break;
      }
    }
    
    /// <summary>
    /// Processes the delete sub-object notification.
    /// </summary>
    /// <param name="nDeleteSubObjectOid"></param>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      // Sub-members are checked in the order comments, outline, links, then the custom hook; the
      // first one that claims the OID stops the search.
      if (this._fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      if (this._fieldRotationSymetricalOutline != null && this._fieldRotationSymetricalOutline.OID_Long == nDeleteSubObjectOid)
      {
        // The outline is first removed from the named parent, when there is one, and then dropped
        // here.
        if (ServerParentNamed != null) {ServerParentNamed.RemoveSubObject(this._fieldRotationSymetricalOutline);}
        this._fieldRotationSymetricalOutline = null;
        return true;
      }
      if (this._fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      // Returns false when nothing here owns the deleted OID and the hook does not claim it
      // either.
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }
    
    /// <summary>
    /// Processes the update notification.
    /// </summary>
    /// <param name="notificationUpdate"></param>
    internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      // Packets are applied in the order received; each one changes one property.
      foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
      {
        // The version travels with the packet so that SetVersionAndUpdate can decide whether the
        // value applies.
        int version = packet.Version;

        switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
        {
          case ProxyTypes.PropertyId.SupportPinType_BaseTypeID:
            // The packet value is cast to the enum before it is passed on; a packet of the wrong
            // type throws InvalidCastException.
            this.SetVersionAndUpdate<ProxyBiz.Types.ResourceIDs>(ProxyTypes.PropertyId.SupportPinType_BaseTypeID, version, ref this._fieldBaseTypeID, (ProxyBiz.Types.ResourceIDs)packet.NewValue);
            break;
          case ProxyTypes.PropertyId.SupportPinType_Color:
            // Color is set directly from packet.ColorValue, without the version handling the other
            // properties use.
            this._fieldColor = packet.ColorValue;
            break;
          case ProxyTypes.PropertyId.SupportPinType_DefaultRadiusTolerance:
            // NewValue must hold a boxed double; a boxed int would throw InvalidCastException on
            // this unboxing.
            this.SetVersionAndUpdate<double>(ProxyTypes.PropertyId.SupportPinType_DefaultRadiusTolerance, version, ref this._fieldDefaultRadiusTolerance, (double)packet.NewValue);
            break;
          case ProxyTypes.PropertyId.SupportPinType_MinimumRadiusAccuracy:
            this.SetVersionAndUpdate<double>(ProxyTypes.PropertyId.SupportPinType_MinimumRadiusAccuracy, version, ref this._fieldMinimumRadiusAccuracy, (double)packet.NewValue);
            break;
          case ProxyTypes.PropertyId.SupportPinType_RotationSymetricalOutline:
            // The outline reference is replaced through the same versioned update as the
            // primitives.
            this.SetVersionAndUpdate<RotationSymetricOutline>(ProxyTypes.PropertyId.SupportPinType_RotationSymetricalOutline, version, ref this._fieldRotationSymetricalOutline, (RotationSymetricOutline)packet.NewValue);
            break;
          case ProxyTypes.PropertyId.SupportPinType_StationDeviceId:
            this.SetVersionAndUpdate<System.Int32>(ProxyTypes.PropertyId.SupportPinType_StationDeviceId, version, ref this._fieldStationDeviceId, (System.Int32)packet.NewValue);
            break;
          default:
            // Property ids not handled here go to the custom hook.
            OnCustomProcessUpdateNotification(packet);
            break;
        }
      }
    }
    #endregion Private methods

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override ProxyArch.Interfaces.IObject FindObject(int nOid)
    {
      // The int is widened to long, so any int OID maps to the same long value.
      return FindObject((long)nOid);
    }
    public override ProxyArch.Interfaces.IObject FindObject(long nOid)
    {
      // Stays null when the search finds nothing or throws.
      ProxyArch.Interfaces.IObject retVal = null;
        
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
      }
      try
      {
        retVal = InternalFindObject(nOid);
      }
      catch (System.Exception ex)
      {
        Logger.DoLog("SupportPinType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The finally block also runs when an exception is rethrown, so a failed search is logged
        // as not found before the exception leaves the method.
        if (retVal != null)
        {
          Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
        }
        else
        {
          Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
        }
      }
      return retVal;
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long)nOid);
    }
    public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
    {
      using (new Log4NetRuntimeContextScope("FindObjectDeep"))
      {
        ProxyArch.Interfaces.IObject retVal = null;
        
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
        }
        try
        {
          // Unlike FindObject, the deep search also walks the sub-members and their children.
          retVal = InternalFindObjectDeep(nOid);
        }
        catch (System.Exception ex)
        {
          Logger.DoLog("SupportPinType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          if (retVal != null)
          {
            Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
          }
          else
          {
            Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
          }
        }
        return retVal;
      }
    }

    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
      {
        // A null dictionary is rejected before any work, because the helpers add to it.
        if (dictServerObjects == null) { throw new System.ArgumentNullException("dictServerObjects"); }
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
        }
        try
        {
          // Results are added to the caller's dictionary, not returned, so the caller sees
          // everything added before any exception.
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (System.Exception ex)
        {
          Logger.DoLog("SupportPinType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          // The count includes entries that were already in the dictionary before this call.
          Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
        }
      }
    }

    public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
    {
      // The caller's list is filled in place; null is rejected first.
      if (childObjects == null) { throw new System.ArgumentNullException("childObjects"); }
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch(System.Exception ex)
      {
        Logger.DoLog("SupportPinType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
    {
      // Widens the int id to long and uses the long overload.
      return FindServerObject((long)nServerObjectId);
    }
    public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
    {
      ProxyArch.Interfaces.IObject retVal = null;
        
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
      }
      try
      {
        // Checks this object first and then searches the sub-members.
        retVal = InternalFindServerObject(nServerObjectId);
      }
      catch (System.Exception ex)
      {
        Logger.DoLog("SupportPinType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (retVal != null)
        {
          Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, ToString());
        }
        else
        {
          Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
        }
      }
      return retVal;
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      // Widens the int OID to long and uses the long overload.
      return IsReferencedInHierarchy((long)nOid);
    }
    public override bool IsReferencedInHierarchy(long nOid)
    {
      using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
      {
        bool retVal = false;
      
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
        }
        try
        {
          // true when the OID is this object or is found anywhere in its sub-members.
          retVal = InternalIsReferencedInHierarchy(nOid);
        }
        catch (System.Exception ex)
        {
          Logger.DoLog("SupportPinType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          // The result is logged even when the check threw, in which case it shows false.
          Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, ToString());
        }
        
        return retVal;
      }
    }

    void Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
    {
      // Only the first property of the operation is used.
      UndoProperty up = operation[0];
      ProxyTypes.PropertyId propertyId = up.Id;
      // The stored value is the one to restore; after the swap below it holds the value being
      // replaced, so a second Undo restores it.
      object value = up.Value;
      switch (propertyId)
      {
        case ProxyTypes.PropertyId.SupportPinType_BaseTypeID:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldBaseTypeID + "] Orig Value = [" + value + "].", "Undo");
          object origValue0 = this._fieldBaseTypeID;
          // Swaps values: undoing BaseTypeID from X back to Y stores X in the undo entry, so
          // applying it again returns the field to X. No server call is made.
          this._fieldBaseTypeID = (ProxyBiz.Types.ResourceIDs)value; 
          value = origValue0;
          break;
        case ProxyTypes.PropertyId.SupportPinType_Color:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldColor + "] Orig Value = [" + value + "].", "Undo");
          object origValue1 = this._fieldColor;
          // The cast must match the property; a value of the wrong type throws
          // InvalidCastException.
          this._fieldColor = (System.Drawing.Color)value; 
          value = origValue1;
          break;
        case ProxyTypes.PropertyId.SupportPinType_DefaultRadiusTolerance:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldDefaultRadiusTolerance + "] Orig Value = [" + value + "].", "Undo");
          object origValue2 = this._fieldDefaultRadiusTolerance;
          this._fieldDefaultRadiusTolerance = (double)value; 
          value = origValue2;
          break;
        case ProxyTypes.PropertyId.SupportPinType_MinimumRadiusAccuracy:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldMinimumRadiusAccuracy + "] Orig Value = [" + value + "].", "Undo");
          object origValue3 = this._fieldMinimumRadiusAccuracy;
          this._fieldMinimumRadiusAccuracy = (double)value; 
          value = origValue3;
          break;
        case ProxyTypes.PropertyId.SupportPinType_StationDeviceId:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldStationDeviceId + "] Orig Value = [" + value + "].", "Undo");
          object origValue4 = this._fieldStationDeviceId;
          this._fieldStationDeviceId = (System.Int32)value; 
          value = origValue4;
          break;
        default:
          // Other property ids go to the custom hook, whose returned value becomes the stored one.
          value = OnCustomUndo(propertyId, value);
          break;
      }
      // Writes the swapped value back, so the same operation works in both directions.
      up.Value = value;
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
    {
      return InternalFindObject((long)nOid);
    }
    public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
    {
      try
      {
        // A match on this object's own OID returns it before any sub-object search.
        if (OID_Long == nOid)
        {
          return this;
        }
        else
        {
          // Any other OID goes to the base class search among sub-objects.
          return InternalFindSubObject(nOid);
        }
      }
      catch(System.Exception ex)
      {
        Logger.DoLog("SupportPinType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
    {
      return InternalFindObjectDeep((long)nOid);
    }
    public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        ProxyArch.Interfaces.IObject retVal = null;

        // The order is this object, then comments, outline and links; the first match wins.
        if (OID_Long == nOid)
        {
          return this;
        }
        if (this._fieldComments != null)
        {
          // A sub-member's own OID is checked before its children are searched.
          if (this._fieldComments.OID_Long == nOid)
          {
            return this._fieldComments;
          }
          retVal = ((ProxyArch.Interfaces.InternalIObject)this._fieldComments).InternalFindObjectDeep(nOid);
          if (retVal != null) {return retVal;}
        }
        if (this._fieldRotationSymetricalOutline != null)
        {
          if (this._fieldRotationSymetricalOutline.OID_Long == nOid)
          {
            return this._fieldRotationSymetricalOutline;
          }
          // The outline is searched recursively only when it exists.
          retVal = ((ProxyArch.Interfaces.InternalIObject)this._fieldRotationSymetricalOutline).InternalFindObjectDeep(nOid);
          if (retVal != null) {return retVal;}
        }
        if (this._fieldExternalLinks != null)
        {
          if (this._fieldExternalLinks.OID_Long == nOid)
          {
            return this._fieldExternalLinks;
          }
          retVal = ((ProxyArch.Interfaces.InternalIObject)this._fieldExternalLinks).InternalFindObjectDeep(nOid);
          if (retVal != null) {return retVal;}
        }
        // Falls back to the hook when no sub-member matches; the hook's result, null included, is
        // returned.
        retVal = OnInternalFindObjectDeep(nOid);
        return retVal;
      }
      catch(System.Exception ex)
      {
        Logger.DoLog("SupportPinType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
    {
      return InternalFindServerObject((long)nServerObjectId);
    }
    public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        ProxyArch.Interfaces.IObject retVal = null;
        // Unlike the deep search, the sub-members' own OIDs are not compared here; each one does
        // its own check.
        if (OID_Long == nServerObjectId)
        {
          return this;
        }
        if (this._fieldComments != null)
        {
          // Each sub-member returns a server object or null; the first hit is returned.
          retVal = ((ProxyArch.Interfaces.InternalIObject)this._fieldComments).InternalFindServerObject(nServerObjectId);
          if (retVal != null) {return retVal;}
        }
        if (this._fieldRotationSymetricalOutline != null)
        {
          retVal = ((ProxyArch.Interfaces.InternalIObject)this._fieldRotationSymetricalOutline).InternalFindServerObject(nServerObjectId);
          if (retVal != null) {return retVal;}
        }
        if (this._fieldExternalLinks != null)
        {
          retVal = ((ProxyArch.Interfaces.InternalIObject)this._fieldExternalLinks).InternalFindServerObject(nServerObjectId);
          if (retVal != null) {return retVal;}
        }
        // Ends with the hook, which may return null.
        retVal = OnInternalFindServerObject(nServerObjectId);
        return retVal;
      }
      catch(System.Exception ex)
      {
        Logger.DoLog("SupportPinType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // Children are one level below this object. The parameter is passed by value, so a call
        // with 0 hands 1 to the children and leaves the caller's value at 0.
        ++nHierarchyLevel;
        // Resource sub-members are skipped, so server objects reached through them are not
        // collected.
        if (this._fieldComments != null && !this._fieldComments.IsResourceObject)
        {
          ((ProxyArch.Interfaces.InternalIObject)this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (this._fieldRotationSymetricalOutline != null && !this._fieldRotationSymetricalOutline.IsResourceObject)
        {
          ((ProxyArch.Interfaces.InternalIObject)this._fieldRotationSymetricalOutline).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject)
        {
          ((ProxyArch.Interfaces.InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        // The hook gets the level that was already increased, the same one the sub-members got.
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch(System.Exception ex)
      {
        Logger.DoLog("SupportPinType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
    {
      try
      {
        // Only sub-members that are neither resource objects nor named objects add their children
        // here.
        if (this._fieldComments != null && !this._fieldComments.IsResourceObject && !this._fieldComments.IsNamedObject)
        {
          ((ProxyArch.Interfaces.InternalIObject)this._fieldComments).InternalGetChildSubObjects(childObjects);
        }
        if (this._fieldRotationSymetricalOutline != null && !this._fieldRotationSymetricalOutline.IsResourceObject && !this._fieldRotationSymetricalOutline.IsNamedObject)
        {
          ((ProxyArch.Interfaces.InternalIObject)this._fieldRotationSymetricalOutline).InternalGetChildSubObjects(childObjects);
        }
        if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject && !this._fieldExternalLinks.IsNamedObject)
        {
          ((ProxyArch.Interfaces.InternalIObject)this._fieldExternalLinks).InternalGetChildSubObjects(childObjects);
        }

        // The hook runs after the three sub-members, so it can see what they added to
        // childObjects.
        OnInternalGetChildSubObjects(childObjects);
      }
      catch(System.Exception ex)
      {
        Logger.DoLog("SupportPinType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        // Matching this object's own OID counts as referenced.
        if (OID_Long == nOid)
        {
          return true;
        }
        if (this._fieldComments != null)
        {
          if (this._fieldComments.OID_Long == nOid)
          {
            return true;
          }
          // Each sub-member is checked by its own OID and then recursively; comments come first,
          // then the outline, then the links.
          if (((ProxyArch.Interfaces.InternalIObject)this._fieldComments).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (this._fieldRotationSymetricalOutline != null)
        {
          if (this._fieldRotationSymetricalOutline.OID_Long == nOid)
          {
            return true;
          }
          if (((ProxyArch.Interfaces.InternalIObject)this._fieldRotationSymetricalOutline).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (this._fieldExternalLinks != null)
        {
          if (this._fieldExternalLinks.OID_Long == nOid)
          {
            return true;
          }
          if (((ProxyArch.Interfaces.InternalIObject)this._fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        // With no match in the sub-members, the hook decides the result.
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch(System.Exception ex)
      {
        Logger.DoLog("SupportPinType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
  }
}
