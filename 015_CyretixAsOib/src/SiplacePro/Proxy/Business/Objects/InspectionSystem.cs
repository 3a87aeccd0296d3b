/*
 * Client-side proxy for one inspection-system record held by a remote object service. It keeps
 * local copies of the scalar properties, a comment dictionary, an external-link list and a coupler
 * to the system type, and it mirrors changes to the service through a channel. Every way of
 * creating the object ends in LoadData: asking the service to create a record in a folder, loading
 * one by OID or path, or taking data that was already fetched. LoadData fills the fields,
 * registers the proxy in the session cache and wires the collection events. Remote calls run under
 * the object's lock in a loop bounded by the session's retry limit, where communication and socket
 * errors go to a helper and any other exception is logged and rethrown. Notification handlers,
 * Undo and the Find/Get hierarchy walks let the session push server changes, roll back local edits
 * and locate objects by OID.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Serializable, and implements IDeserializationCallback so the runtime calls OnDeserialization
  /// once the object graph is rebuilt, which rebinds the session and cache entry. IUndo lets the
  /// rollback machinery hand back the old values that the property setters record, and IProxy
  /// exposes the service channel.
  /// </summary>
  [global::System.Serializable()]
  [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
  public sealed class InspectionSystem : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,global::System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
  {
    
	
    /// <summary>
    /// Local copy of the integer address. It is written from loaded data, by the IPAddress setter
    /// after a successful service call, by update notifications and by Undo. Reading the property
    /// never goes to the service.
    /// </summary>
    private int _fieldIPAddress;
    /// <summary>
    /// Comment entries keyed by int, each tied to a record OID on the service. The first LoadData
    /// creates the dictionary, and later loads patch it in place, so holders of the reference keep
    /// seeing the same instance.
    /// </summary>
    private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
    /// <summary>
    /// External-link sub-objects in service order. The first LoadData creates the list, and later
    /// loads resynchronise it in place rather than replacing the instance.
    /// </summary>
    private global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> _fieldExternalLinks;
    /// <summary>
    /// Local copy of the traceability flag. It is updated the same ways as the other scalar fields:
    /// load, setter, notification and Undo.
    /// </summary>
    private bool _fieldTraceabilitySystem;
    /// <summary>
    /// String fields start as empty strings so the setters' Equals comparison has a receiver before
    /// the first load assigns the service values.
    /// </summary>
    private string _fieldIPName = "";
    private string _fieldSoftwareVersion = "";
    /// <summary>
    /// Holds only the OID of the referenced type. The field is readonly, so the same coupler
    /// instance is reused for the object's lifetime and only its OID changes through SetOID.
    /// </summary>
    private readonly global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldTypeId = new  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
    /// <summary>
    /// Resolved type object, filled lazily from the coupler by the Type getter and by the find
    /// methods. LoadData resets it to null whenever it reloads the coupler OID, so the next read
    /// resolves it again.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystemType _fieldType;
    
    /// <summary>
    /// Called only after PutIPAddressString has committed its transaction. The argument is not
    /// read; the method just triggers BusinessRuleReload in the base class, so a changed IP string
    /// is followed by that reload.
    /// </summary>
    private void OnPutIPAddressStringBusinessRuleCheck(string newVal)
    {
      BusinessRuleReload();
    }
    
    /// <summary>
    /// Rebinds a freshly deserialised proxy: session first, then the cache entry for resource
    /// objects, then parent links. The order matters because the cache step reads _session, which
    /// is only valid after the first call.
    /// </summary>
    void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
    {
      // Binds the deserialisation session before anything else touches _session or
      // SessionInstance.
      base.SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
      // Only resource objects are registered, and only when a session exists; they go into the
      // static part of the object cache under their long OID.
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticObject(OID_Long, this);
      }
      // Parent links are restored last, once the session and cache entry are in place.
      base.SetParentsAfterDeserialization();
    }
    
    /// <summary>
    /// Creates a new record on the service in the session's temporary folder for inspection systems
    /// and loads the returned data. This overload passes no session to the base constructor, so
    /// SessionInstance is whatever the base default constructor sets. The session-taking overloads
    /// further down do the same work with an explicit session.
    /// </summary>
    [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public InspectionSystem(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId)") )
      {
        // The whole create runs in a transaction scope whose Commit is reached only after the
        // retry loop ends. An exception rethrown from the loop skips the commit, and the scope is
        // then disposed uncommitted.
        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance) )
        {
          // The counter is passed by ref to ForceCheckAlive and HandleCommunicationError, which
          // are the only code here that can advance it. A successful call leaves the loop through
          // break instead.
          int retryCounter = 0;
          // LockObject serialises this proxy's remote calls and field updates against other
          // threads that use the same object, including LoadData, which takes the same lock
          // re-entrantly.
          lock (this.LockObject)
          {
            // The loop is bounded by the session's MaxNumberOfRetryAttempts. A counter that
            // reaches the limit ends the loop without another attempt.
            while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // When the session has flagged the service as down and is not initialising, no
                // remote call is made in this pass; ForceCheckAlive probes the service instead and
                // may move the counter. While the session is initialising, the call is attempted
                // even if the service is flagged down.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                else
                {
                  // Without an explicit folder, the new record goes into the session's temporary
                  // folder for the InspectionSystem server type.
                  long folderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.InspectionSystem).OID_Long;
                  // The enum is cast to its underlying int for the service. The returned data
                  // contract is applied by LoadData, which sets the OID, fills the fields and
                  // registers the proxy in the cache.
                  LoadData(GetChannel().CreateFromFolder_Int_Long((System.Int32)resourceId, folderOid));
                  // A successful round trip marks the service alive again for every proxy that
                  // shares this session.
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                // Communication and socket exceptions are treated as transient. The helper
                // receives the counter, the exception and the session, and the loop tries again
                // while the counter is below the limit.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                  // Any other exception is logged with this constructor's signature and rethrown
                  // unchanged, which ends the loop and skips the commit.
                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                  throw;
              }
            }
          }
          // Commit only after the lock is released and the loop has ended, so the transaction
          // covers the create and the load as one unit.
          _scope.Commit();
        }
      }
    }
    
    /// <summary>
    /// Same flow as the first constructor, but the record is created in the folder the caller
    /// gives. The folder is read inside the try block, so a null folder raises a
    /// NullReferenceException that the general catch logs and rethrows on the first pass.
    /// </summary>
    [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystemProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public InspectionSystem(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder)") )
      {
        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance) )
        {
          int retryCounter = 0;
          lock (this.LockObject)
          {
            while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                else
                {
                  // Uses the caller's folder OID instead of the session's temporary folder; the
                  // rest matches the first constructor.
                  LoadData(GetChannel().CreateFromFolder_Int_Long((System.Int32)resourceId, folder.OID_Long));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                  throw;
              }
            }
          }
          _scope.Commit();
        }
      }
    }
    
    /// <summary>
    /// Same flow as the first constructor, creating the record in the temporary folder with an
    /// initial name and user text.
    /// </summary>
    [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public InspectionSystem(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, string strName, string strUserText)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText)") )
      {
        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance) )
        {
          int retryCounter = 0;
          lock (this.LockObject)
          {
            while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                else
                {
                  long folderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.InspectionSystem).OID_Long;
                  // The name and user text are passed to the service unchanged. No local
                  // validation of either string happens here, so null or overlong values are left
                  // for the service to accept or reject.
                  LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((System.Int32)resourceId, folderOid, strName, strUserText));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                  throw;
              }
            }
          }
          _scope.Commit();
        }
      }
    }
    
    /// <summary>
    /// Creates the record in the given folder with a name and user text. A null folder fails inside
    /// the loop as in the folder-only overload.
    /// </summary>
    [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public InspectionSystem(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, string strUserText)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText)") )
      {
        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance) )
        {
          int retryCounter = 0;
          lock (this.LockObject)
          {
            while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                else
                {
                  // Combines the caller's folder OID with the name and user text in a single
                  // create call.
                  LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((System.Int32)resourceId, folder.OID_Long, strName, strUserText));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                  throw;
              }
            }
          }
          _scope.Commit();
        }
      }
    }
    
    /// <summary>
    /// Creates the record in the given folder with only a name. It uses the WithName service
    /// operation, which takes no user text.
    /// </summary>
    [global::System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public InspectionSystem(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName)") )
      {
        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance) )
        {
          int retryCounter = 0;
          lock (this.LockObject)
          {
            while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                else
                {
                  // Only the name is sent; the record's user text is whatever the service assigns
                  // by default.
                  LoadData(GetChannel().CreateFromFolderWithName_Int_Long((System.Int32)resourceId, folder.OID_Long, strName));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                  throw;
              }
            }
          }
          _scope.Commit();
        }
      }
    }
    /// <summary>
    /// Session-aware counterpart of the first constructor. base(session) binds the given session
    /// before the body runs, so the temporary folder, the retry limit and the channel all come from
    /// that session rather than from a default one.
    /// </summary>
    public InspectionSystem(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session)") )
      {
        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance) )
        {
          int retryCounter = 0;
          lock (this.LockObject)
          {
            while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                else
                {
                  // Takes the temporary folder from the session passed in, so objects created for
                  // different sessions land in their own folders.
                  long folderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.InspectionSystem).OID_Long;
                  LoadData(GetChannel().CreateFromFolder_Int_Long((System.Int32)resourceId, folderOid));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                  throw;
              }
            }
          }
          _scope.Commit();
        }
      }
    }
    /// <summary>
    /// Session-aware form of the folder overload. The given folder's OID is read inside the loop,
    /// so a null folder is logged and rethrown by the general catch.
    /// </summary>
    public InspectionSystem(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session)") )
      {
        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance) )
        {
          int retryCounter = 0;
          lock (this.LockObject)
          {
            while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                else
                {
                  LoadData(GetChannel().CreateFromFolder_Int_Long((System.Int32)resourceId, folder.OID_Long));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                  throw;
              }
            }
          }
          _scope.Commit();
        }
      }
    }
    /// <summary>
    /// Session-aware form of the name and user-text overload, creating in the session's temporary
    /// folder.
    /// </summary>
    public InspectionSystem(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session)") )
      {
        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance) )
        {
          int retryCounter = 0;
          lock (this.LockObject)
          {
            while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                else
                {
                  long folderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.InspectionSystem).OID_Long;
                  LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((System.Int32)resourceId, folderOid, strName, strUserText));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                  throw;
              }
            }
          }
          _scope.Commit();
        }
      }
    }
    /// <summary>
    /// Session-aware form of the folder, name and user-text overload.
    /// </summary>
    public InspectionSystem(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)") )
      {
        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance) )
        {
          int retryCounter = 0;
          lock (this.LockObject)
          {
            while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                else
                {
                  LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((System.Int32)resourceId, folder.OID_Long, strName, strUserText));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                  throw;
              }
            }
          }
          _scope.Commit();
        }
      }
    }
    /// <summary>
    /// Session-aware form of the folder and name overload, using the service operation that takes
    /// no user text.
    /// </summary>
    public InspectionSystem(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session)") )
      {
        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance) )
        {
          int retryCounter = 0;
          lock (this.LockObject)
          {
            while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                else
                {
                  LoadData(GetChannel().CreateFromFolderWithName_Int_Long((System.Int32)resourceId, folder.OID_Long, strName));
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                  global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                  throw;
              }
            }
          }
          _scope.Commit();
        }
      }
    }
    /// <summary>
    /// Wraps an existing record by OID. Loading goes through the retrying Load(long), and no
    /// transaction scope is opened because nothing is written.
    /// </summary>
    internal InspectionSystem(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      Load(nOid);
    }
    
    /// <summary>
    /// Wraps an existing record addressed by path, loaded through the retrying Load(string).
    /// </summary>
    internal InspectionSystem(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      Load(strPath);
    }
    
    /// <summary>
    /// Builds the proxy straight from data already fetched, without any remote call. LoadObjects
    /// uses this for batch results.
    /// </summary>
    internal InspectionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      LoadData(data);
    }
    
    /// <summary>
    /// The explicit cast throws InvalidCastException when the data is another named-object type.
    /// LoadDataFromBase, by contrast, silently ignores data of the wrong type.
    /// </summary>
    internal InspectionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem)data);
    }
    
    /// <summary>
    /// Resolves many OIDs at once: it takes proxies from the session cache where possible and
    /// fetches the rest in one batch call with retries. It returns a dictionary from OID to proxy
    /// and changes the caller's list in place.
    /// </summary>
    internal static global::System.Collections.Generic.Dictionary<long, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(global::System.Collections.Generic.List<long> idsOfObjects, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
    {
      // Presized to the number of requested ids, which is the largest the result can get.
      global::System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> result = new  global::System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
      // Stays null when every id is served from the cache or the loop ends without a successful
      // batch call. In both cases the merge step below is skipped and only cache hits are
      // returned.
      global::System.Collections.Generic.Dictionary<long, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem> getObjectsFromNewCall = null;
      int retryCounter = 0;
      
      // The as-cast drops cache entries of any other type, so such ids stay in the list and are
      // requested from the service.
      foreach (long id in idsOfObjects)
      {
        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystem serverObject = session.ObjectCache.GetServerObject(id) as Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystem;
        if (serverObject != null)
        {
          // An id listed twice and found in the cache reaches Dictionary.Add twice, and the second
          // Add throws ArgumentException.
          result.Add(id, serverObject);
        }
      }
      // Removes cache hits from the caller's own list, so afterwards idsOfObjects holds only the
      // ids requested from the service. Example: [5, 6, 7] with 6 cached becomes [5, 7].
      foreach (var obj in result)
      {
        idsOfObjects.Remove(obj.Key);
      }
      // The service is contacted only if something is left after the cache pass.
      if (idsOfObjects.Count > 0)
      {
        // Same retry pattern as the instance methods, but without a lock or transaction scope,
        // because this is a static read that uses the given session's flags.
        while (retryCounter < session.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!session.IsServiceAlive && !session.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref retryCounter);
                        }
            else
            {
              // One batch request carries all remaining ids over a channel looked up for the given
              // session, not for any instance.
              getObjectsFromNewCall = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInspectionSystem>("IInspectionSystem", session).LoadMultiple(idsOfObjects);
              session.IsServiceAlive = true;
              break;
            }
          }
          catch (global::System.ServiceModel.CommunicationException ce)
          {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, session);
          }
          catch (global::System.Net.Sockets.SocketException se)
          {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, session);
          }
          catch (global::System.Exception ex)
          {
              global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
              throw;
          }
        }
      }
      if (null != getObjectsFromNewCall)
      {
        foreach (var nextNewObject in getObjectsFromNewCall)
        {
          // Null entries are skipped, so an id the service could not return is absent from the
          // result rather than mapped to null. Continuing the example, if 7 comes back null the
          // result holds 6 and 5 only.
          if (nextNewObject.Value != null)
          {
            // Each new proxy is built from its data. Through LoadData this also registers it in
            // the session cache, so later lookups find it there.
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystem newObject = new  Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystem(nextNewObject.Value, session);
            result.Add(nextNewObject.Key, newObject);
          }
        }
      }

      return result;
    }
    
    /// <summary>
    /// Loads existing data by OID with the shared retry pattern under the object lock. It is called
    /// only from the internal OID constructor.
    /// </summary>
    private void Load(long nOid)
    {
      int retryCounter = 0;
      lock (this.LockObject)
      {
        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        }
            else
            {
              // Fetches the record and applies it. LoadData takes the same lock again, which C#
              // locks allow on the same thread.
              LoadData(GetChannel().LoadNi_Long(nOid));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (global::System.ServiceModel.CommunicationException ce)
          {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
          }
          catch (global::System.Net.Sockets.SocketException se)
          {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
          }
          catch (global::System.Exception ex)
          {
              global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.Load(int nOid): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
              throw;
          }
        }
      }
    }
    
    /// <summary>
    /// Loads existing data by path with the same retry pattern as Load(long).
    /// </summary>
    private void Load(string strPath)
    {
      int retryCounter = 0;
      lock (this.LockObject)
      {
        while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        }
            else
            {
              // The path string is sent as given; resolving it to a record is done by the service.
              LoadData(GetChannel().LoadNi(strPath));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (global::System.ServiceModel.CommunicationException ce)
          {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
          }
          catch (global::System.Net.Sockets.SocketException se)
          {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
          }
          catch (global::System.Exception ex)
          {
              global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.Load(string strPath): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
              throw;
          }
        }
      }
    }
    
    /// <summary>
    /// Entry point the base class uses with untyped data. The as-cast ignores data of any other
    /// type without error, and matching data goes through the same LoadData path as every other
    /// load.
    /// </summary>
    internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      var objectData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem;
      if (objectData != null)
      {
        LoadData(objectData);
      }
    }
    
    /// <summary>
    /// Applies a data contract to this proxy under the lock. It sets the OID and base data,
    /// registers the proxy in the session cache, copies the scalars, creates or syncs the two
    /// collections, resets the type coupler and finally marks the object loaded.
    /// </summary>
    internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem data)
    {
      lock (this.LockObject)
      {
        // The logged OID is the incoming value, before any negative-OID mapping below.
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading InspectionSystem with OID: {0}", data.OID_Long);
        // Resource objects load only once: after the first complete load, every later call returns
        // here without changing state, including calls from Reload and ReloadInitialize.
        if (IsLoaded && IsResourceObject)
        {
          return;
        }
        // Cleared while loading and set again only at the end. If an exception happens part way
        // through, IsLoaded stays false and even a resource object can be loaded again.
        IsLoaded = false;

        // A negative OID that the session has a mapping for is replaced by the mapped value. This
        // changes the caller's data object, not a copy.
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }

        // The OID is set before base.LoadData and before the cache registration, so both see the
        // final, possibly mapped value.
        SetOid(data.OID_Long);
        base.LoadData(data);
        // Registers or refreshes this proxy in the session cache under its long OID on every
        // non-skipped load.
        SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
        _fieldIPAddress = data.IPAddress;
        _fieldTraceabilitySystem = data.TraceabilitySystem;
        _fieldIPName = data.IPName;
        _fieldSoftwareVersion = data.SoftwareVersion;
        // The first load creates the dictionary. Later loads take the else branch and patch the
        // existing instance in place, so references already handed out stay valid.
        if (_fieldComments == null)
        {
          // One entry, false, matching the dictionary's single int key part.
          var readOnlyKeys = new  global::System.Collections.Generic.List<bool>();
          readOnlyKeys.Add(false);
          // Resource objects get a dictionary with no association id and no change handlers, so
          // edits to it are not forwarded to the service by this class.
          if (IsResourceObject)
          {
            _fieldComments = new  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, readOnlyKeys);
          }
          
          else
          {
            // Other objects bind the dictionary to the comments association and route add, remove
            // and clear to the handlers further down, each of which calls the service.
            _fieldComments = new  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.InspectionSystem_m_spComments, false, readOnlyKeys);
            _fieldComments.DictionaryAdding += OnCommentsAdding;
            _fieldComments.DictionaryRemoving += OnCommentsRemoving;
            _fieldComments.DictionaryClearing += OnCommentsClearing;
          }
          
          // Each incoming item maps a key to a pair of record OID and text, and AddInternal stores
          // all three. A null incoming collection leaves the new dictionary empty.
          if (data.Comments_CR_Long != null)
          {
            foreach (global::System.Collections.Generic.KeyValuePair<int,  global::System.Collections.Generic.KeyValuePair<long,string>> currentCollectionItem in data.Comments_CR_Long)
            {
              int currentKey = currentCollectionItem.Key;
              string currentValue = currentCollectionItem.Value.Value;
              long currentCollectionRecordOid = currentCollectionItem.Value.Key;
              _fieldComments.AddInternal(currentKey, currentValue, currentCollectionRecordOid);
            }
          }
        }
        else
        {
          if (data.Comments_CR_Long != null)
          {
            // The helper returns candidate keys for removal from the current dictionary and the
            // incoming data. The loop below then adds or replaces entries, and whatever is left in
            // this list is deleted at the end.
            var keysToBeRemoved = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref this._fieldComments, data.Comments_CR_Long);
            foreach (global::System.Collections.Generic.KeyValuePair<int,  global::System.Collections.Generic.KeyValuePair<long,string>> currentPair in data.Comments_CR_Long)
            {
              int currentKey = currentPair.Key;
              string currentValue = currentPair.Value.Value;
              long currentCollectionRecordOid = currentPair.Value.Key;
              // An entry with the same key and the same record OID is kept as it is, so unchanged
              // comments cause no local churn.
              if (!_fieldComments.ContainsCollectionRecord(currentKey, currentCollectionRecordOid))
              {
                // A key present with a different record OID is replaced. Taking it out of
                // keysToBeRemoved stops the final pass from deleting the entry just added.
                // Example: local key 2 with record 11, incoming key 2 with record 12 and text c:
                // key 2 is removed, dropped from the list, then added with record 12.
                if (_fieldComments.ContainsKey(currentKey))
                {
                  _fieldComments.RemoveInternal(currentKey);
                  keysToBeRemoved.Remove(currentKey);
                }
                _fieldComments.AddInternal(currentKey, currentValue, currentCollectionRecordOid);
              }
            }
            //remove remaining items
            foreach (var itemToBeRemoved in keysToBeRemoved)
            {
              // Keys the helper returned that were not replaced above are removed last.
              _fieldComments.RemoveInternal(itemToBeRemoved);
            }
          }
          else
          {
            // On reload, a null incoming comments collection empties the existing dictionary.
            _fieldComments.ClearInternal();
          }
        }
        // Same create-or-sync split as for comments, applied to the external-link list.
        if (_fieldExternalLinks == null)
        {
          if (IsResourceObject)
          {
            // As with comments, a resource object's list has no association id and no handlers.
            _fieldExternalLinks = new  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, this, false, false);
          }
          
          else
          {
            // Bound to the external-links association. Add, remove, clear, swap and move are
            // routed to handlers that repeat the operation on the service.
            _fieldExternalLinks = new  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.InspectionSystem_m_spExternalLinks, false, false);
            _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
            _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
            _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
            _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
            _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
          }
          
          if (data.ExternalLinks != null)
          {
            foreach (var currentValue in data.ExternalLinks)
            {
              // Links are non-server sub-objects. The helper returns an existing proxy or creates
              // one tied to this list and association, and it is appended in service order.
              var newItem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, currentValue, this._fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.InspectionSystem_m_spExternalLinks, false);
              _fieldExternalLinks.AddInternal(newItem);
            }
          }
        }
        
        else if (data.ExternalLinks != null)
        {
          // changeList is keyed by position in the incoming list. Positions it contains reuse an
          // existing link proxy, which is reloaded with the new data.
          var changeList = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
          // Presized to the incoming count, since exactly one proxy is added per incoming item.
          var newList = new  global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(data.ExternalLinks.Count);
          int listIndex = 0;
          foreach (var currentValue in data.ExternalLinks)
          {
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink newItem = null;
            // Example: three incoming links, with changeList holding positions 0 and 2. The
            // proxies at 0 and 2 are reused and reloaded, and position 1 is fetched or created by
            // the helper.
            if (changeList.ContainsKey(listIndex))
            {
              newItem = changeList[listIndex];
              newItem.LoadData(currentValue);
            }
            else
            {
              newItem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, currentValue, this._fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.InspectionSystem_m_spExternalLinks, false);
            }
            newList.Add(newItem);
            listIndex++;
          }
          // The rebuilt list is applied in one SyncInternal call, so the list ends up in incoming
          // order in a single step rather than through many single edits.
          this._fieldExternalLinks.SyncInternal(newList);
        }
        
        else
        {
          // On reload, a null incoming link collection empties the existing list.
          _fieldExternalLinks.ClearInternal();
        }
        // Only the OID of the type is stored here; the object itself is not fetched during load.
        _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
        // Clearing the cached object forces the Type getter and the find methods to resolve the
        // new coupler OID on next use.
        _fieldType = null;

        // The type marker and the OnLoadDataComplete hook run before IsLoaded is set, so the hook
        // still sees IsLoaded as false.
        UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.InspectionSystem);
        OnLoadDataComplete(data);
        IsLoaded = true;
      }
    }

    /// <summary>
    /// Single-attempt reload used by the base class. There is no alive check and no retry loop, so
    /// a communication error is logged and rethrown like any other exception.
    /// </summary>
    internal override void ReloadInitialize()
    {
      try
      {
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem data;
        lock (this.LockObject)
        {
          // Uses the current OID_Long, so the object must already have been loaded once. The data
          // is applied under the lock, and for a loaded resource object LoadData returns early.
          data = GetChannel().LoadNi_Long(OID_Long);
          LoadData(data);
          SessionInstance.IsServiceAlive = true;
        }
        
        return;
      }
      catch (global::System.Exception ex)
      {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.ReloadInitialize(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
          throw;
      }
    }
    /// <summary>
    /// Refetches this object's data by OID with the shared retry pattern and reapplies it.
    /// </summary>
    public override void Reload()
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload") )
      {
        int retryCounter = 0;
        lock (this.LockObject)
        {
          while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        }
              else
              {
                // Fresh data for this OID goes through LoadData. For a resource object that is
                // already loaded, LoadData returns early, so Reload leaves such an object
                // unchanged.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem data = GetChannel().LoadNi_Long(this.OID_Long);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (global::System.ServiceModel.CommunicationException ce)
            {
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
            }
            catch (global::System.Net.Sockets.SocketException se)
            {
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
            }
            catch (global::System.Exception ex)
            {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.Reload(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
          }
        }
      }
    }
    /// <summary>
    /// DictionaryAdding handler, wired only for non-resource objects. It sends the new key and text
    /// to the service in its own transaction and returns the long the service answers to the
    /// dictionary. None of these collection handlers retries; any exception reaches the collection
    /// operation that raised the event.
    /// </summary>
    private long OnCommentsAdding(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsAdding") )
      {
        long result = -1;
        using  (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
        {
          lock (this.LockObject)
          {
            // Key and value are unboxed or cast to int and string; values of other types throw
            // InvalidCastException before the service is called.
            result = GetChannel().CommentsAdd2_Long(OID_Long, (System.Int32)args.Key, (System.String)args.Value);
          }
          scope.Commit();
        }
        return result;
      }
    }
    /// <summary>
    /// Removes the entry by key on the service. Unlike the adding handler, it returns the initial
    /// -1 because the service call yields no value.
    /// </summary>
    private long OnCommentsRemoving(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsRemoving") )
      {
        long result = -1;
        using  (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
        {
          lock (this.LockObject)
          {
            // Only the key is sent; the record OID held locally is not used for removal.
            GetChannel().CommentsRemove_Long(OID_Long, (System.Int32)args.Key);
          }
          scope.Commit();
        }
        return result;
      }
    }
    /// <summary>
    /// Clears all comments of this object on the service and returns -1.
    /// </summary>
    private long OnCommentsClearing(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCommentsClearing") )
      {
        long result = -1;
        using  (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
        {
          lock (this.LockObject)
          {
            GetChannel().CommentsClear_Long(OID_Long);
          }
          scope.Commit();
        }
        return result;
      }
    }
    /// <summary>
    /// ListAdding handler. It checks that the link belongs to this session, then sends the link's
    /// OID to the service. It returns -1 because the service call yields no id.
    /// </summary>
    private long OnExternalLinksAdding(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksAdding") )
      {
        long result = -1;
        using  (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
        {
          // The check runs inside the scope but before the lock, so a link from another session
          // fails before any remote call.
          ValidateObjectSessionInstances(args.Item);
          lock (this.LockObject)
          {
            // The event item is cast to ExternalLink, so any other item type throws
            // InvalidCastException here.
            GetChannel().ExternalLinksAdd_Long(OID_Long, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)args.Item).OID_Long);
          }
          scope.Commit();
        }
        return result;
      }
    }
    /// <summary>
    /// ListRemoving handler. The service removes by position, so the position of the item in the
    /// current list is looked up when the event fires.
    /// </summary>
    private long OnExternalLinksRemoving(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksRemoving") )
      {
        long result = -1;
        using  (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
        {
          lock (this.LockObject)
          {
            // If the item is not in the list, IndexOf yields -1 and that value is sent as is.
            GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)args.Item));
          }
          scope.Commit();
        }
        return result;
      }
    }
    /// <summary>
    /// Clears all external links of this object on the service and returns -1.
    /// </summary>
    private long OnExternalLinksClearing(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksClearing") )
      {
        long result = -1;
        using  (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
        {
          lock (this.LockObject)
          {
            GetChannel().ExternalLinksClear_Long(OID_Long);
          }
          scope.Commit();
        }
        return result;
      }
    }
    /// <summary>
    /// Forwards the two positions in Value1 and Value2 to the service swap. No local bounds check
    /// is made, so out-of-range positions are left to the service.
    /// </summary>
    private long OnExternalLinksSwapping(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksSwapping") )
      {
        long result = -1;
        using  (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
        {
          lock (this.LockObject)
          {
            GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
          }
          scope.Commit();
        }
        return result;
      }
    }
    /// <summary>
    /// Forwards a move between the positions in Value1 and Value2 to the service, with no local
    /// check, and returns -1.
    /// </summary>
    private long OnExternalLinksMoving(object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksMoving") )
      {
        long result = -1;
        using  (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
        {
          lock (this.LockObject)
          {
            GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
          }
          scope.Commit();
        }
        return result;
      }
    }
    /// <summary>
    /// For internal use only (VB Developers).  Refer to PutIPAddressString and
    /// GetIPAddressString to work with a printer computer's IP address.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public int IPAddress
    {
      // Returns the cached field with no service call, so it shows the last loaded, set, notified
      // or undone value.
      get
      {
        return this._fieldIPAddress;
      }
      set
      {
        using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int IPAddress") )
        {
          // An equal value returns before any transaction or remote call, so assigning the current
          // value changes nothing and records no rollback entry.
          if (this._fieldIPAddress == value)
          {
            return;
          }
          
          // The write runs in its own transaction scope, committed only after the retry loop ends
          // without an exception.
          using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
          {
            
            int retryCounter = 0;
            lock (this.LockObject)
            {
              while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
              {
                
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                  else
                  {
                    // The service is written first. If it throws, the local field and the rollback
                    // record stay untouched, so local state never runs ahead of the service.
                    GetChannel().set_IPAddress_Long(OID_Long, value);
                    // The old value is recorded before the field is overwritten, since it would be
                    // lost afterwards. Undo later swaps it back.
                    RollbackManager.Set(this._fieldIPAddress, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_IPAddress, this);
                    this._fieldIPAddress = value; 
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (global::System.ServiceModel.CommunicationException exc) 
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance); 
                }
                catch (global::System.Net.Sockets.SocketException seEx) 
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, seEx, SessionInstance); 
                }
                catch (global::System.Exception ex)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem:int IPAddress: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
              }
            }
            
            scope.Commit();
          }
        }
      }
    }
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]
    [global::System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    
    public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> Comments
    {
      // Returns the live dictionary, which is null until the first LoadData creates it.
      get
      {
        return this._fieldComments;
      }
    }

    /// <summary>
    /// Collection which contains references to external documents.
    /// </summary>
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
    [global::System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> ExternalLinks
    {
      get
      {
        // Returns the live list, which is null until the first LoadData creates it.
        return this._fieldExternalLinks;
      }
    }

    /// <summary>
    /// Determines if tracedata will be generated from the inspection system.  Used in conjunction with the trace
    /// data activation in the recipe. Is licensed.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(false)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines if tracedata will be generated from the inspection system. Used in conjunction with the trace data activation in the recipe. Is licensed.")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public bool TraceabilitySystem
    {
      get
      {
        // Cached value only; reading never contacts the service.
        return this._fieldTraceabilitySystem;
      }
      set
      {
        using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool TraceabilitySystem") )
        {
          // An unchanged flag returns early, with no transaction, remote call or rollback entry.
          if (this._fieldTraceabilitySystem == value)
          {
            return;
          }
          
          using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
          {
            
            int retryCounter = 0;
            lock (this.LockObject)
            {
              while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
              {
                
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                  else
                  {
                    // The service is written before the rollback record and the field, following
                    // the same order as the IPAddress setter.
                    GetChannel().set_TraceabilitySystem_Long(OID_Long, value);
                    RollbackManager.Set(this._fieldTraceabilitySystem, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_TraceabilitySystem, this);
                    this._fieldTraceabilitySystem = value; 
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (global::System.ServiceModel.CommunicationException exc) 
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance); 
                }
                catch (global::System.Net.Sockets.SocketException seEx) 
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, seEx, SessionInstance); 
                }
                catch (global::System.Exception ex)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem:bool TraceabilitySystem: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
              }
            }
            
            scope.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Specify the IP Address string
    /// </summary>
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(15)]
    [global::System.ComponentModel.DefaultValue("255.255.255.255")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Specify the IP Address string")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public string IPAddressString
    {
      // Not cached: each read is a service round trip under the lock. It returns null when there
      // is no session or when the loop ends without a successful call.
      get
      {
        using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_string IPAddressString") )
        { 
          string result = null;
          int retryCounter = 0;
          // Without a session the loop is skipped entirely and null comes back with no exception.
          if (SessionInstance != null)
          {
            lock (this.LockObject)
            {
              while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                  else
                  {
                    result = GetChannel().get_IPAddressString_Long(OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (global::System.ServiceModel.CommunicationException ce)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException se)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
                }
                catch (global::System.Exception ex)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem:string IPAddressString: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
              }
            }
          }
          return result;
        }
      }
      // No equality check, no local field and no rollback entry: the value goes straight to the
      // service. Undo cannot restore it, and this setter does not change the cached IPAddress.
      set
      {
        using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string IPAddressString") )
        {
          using (var activityScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
          {
            int retryCounter = 0;
            lock (this.LockObject)
            {
              while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                  else
                  {
                    // The string is forwarded unchanged; the 15-character range attribute on the
                    // property is not enforced by this code.
                    GetChannel().set_IPAddressString_Long(OID_Long, value);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (global::System.ServiceModel.CommunicationException ce)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException se)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
                }
                catch (global::System.Exception ex)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem:string IPAddressString: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
              }
            }
            activityScope.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Inspection System computer or 'Host' name.
    /// </summary>
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Inspection System computer or \'Host\' name.")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public string IPName
    {
      get
      {
        // Cached host name; it may be null if the loaded data carried null.
        return this._fieldIPName;
      }
      set
      {
        using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string IPName") )
        {
          // String.Equals is ordinal and case-sensitive, so a change only in letter case still
          // goes to the service. If the cached name is null, this call throws
          // NullReferenceException before the scope opens.
          if (this._fieldIPName.Equals(value))
          {
            return;
          }
          
          using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
          {
            
            int retryCounter = 0;
            lock (this.LockObject)
            {
              while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
              {
                
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                  else
                  {
                    // Service first, then the rollback record of the old name, then the field, so
                    // a failed call leaves both local values as they were.
                    GetChannel().set_IPName_Long(OID_Long, value);
                    RollbackManager.Set(this._fieldIPName, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_IPName, this);
                    this._fieldIPName = value; 
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (global::System.ServiceModel.CommunicationException exc) 
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance); 
                }
                catch (global::System.Net.Sockets.SocketException seEx) 
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, seEx, SessionInstance); 
                }
                catch (global::System.Exception ex)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem:string IPName: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
              }
            }
            
            scope.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Returns a string Array of the available Software Versions for this Inspection System (Type)
    /// </summary>
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Returns a string Array of the available Software Versions for this Inspection System (Type)")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public System.Collections.ArrayList SoftwareVersions
    {
      // Read-only and not cached: every access asks the service, and the ArrayList returned is the
      // one the channel hands back. It is null without a session or after the retries run out.
      get
      {
        using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_System.Collections.ArrayList SoftwareVersions") )
        { 
          System.Collections.ArrayList result = null;
          int retryCounter = 0;
          if (SessionInstance != null)
          {
            lock (this.LockObject)
            {
              while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                  else
                  {
                    result = GetChannel().get_SoftwareVersions_Long(OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (global::System.ServiceModel.CommunicationException ce)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException se)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
                }
                catch (global::System.Exception ex)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem:System.Collections.ArrayList SoftwareVersions: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
              }
            }
          }
          
          return result;
        }
      }
    }
    /// <summary>
    /// Software version which is installed on the inspection system.
    /// </summary>
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Software version which is installed on the inspection system.")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    public string SoftwareVersion
    {
      get
      {
        // Cached software version string, as loaded or last set.
        return this._fieldSoftwareVersion;
      }
      set
      {
        using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_string SoftwareVersion") )
        {
          // Ordinal comparison, as in IPName: equal text returns early, and a null cached value
          // throws here.
          if (this._fieldSoftwareVersion.Equals(value))
          {
            return;
          }
          
          using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
          {
            
            int retryCounter = 0;
            lock (this.LockObject)
            {
              while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
              {
                
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                  else
                  {
                    // Written with the same service-then-rollback-then-field order as the other
                    // cached setters.
                    GetChannel().set_SoftwareVersion_Long(OID_Long, value);
                    RollbackManager.Set(this._fieldSoftwareVersion, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_SoftwareVersion, this);
                    this._fieldSoftwareVersion = value; 
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (global::System.ServiceModel.CommunicationException exc) 
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance); 
                }
                catch (global::System.Net.Sockets.SocketException seEx) 
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, seEx, SessionInstance); 
                }
                catch (global::System.Exception ex)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem:string SoftwareVersion: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
              }
            }
            
            scope.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Coupler containing the current InspectionSystemType object
    /// </summary>
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Coupler containing the current InspectionSystemType object")]
    [global::System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystemType Type
    {
      // Resolves lazily: only when nothing is cached and the coupler holds a loaded OID does the
      // helper fetch or create the server object. The result is kept in _fieldType until the next
      // LoadData, Undo or set.
      get
      {
        using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.InspectionSystemType Type") )
        {
          try
          {
            if (this._fieldType == null && this._fieldTypeId.IsLoaded)
            {
              this._fieldType =  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystemType>(SessionInstance, this._fieldTypeId);
            }
            return this._fieldType;
          }
          catch (global::System.Exception ex)
          {
              global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem:ProxyBiz.InspectionSystemType Type: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
              throw;
          }
        }
      }
      set
      {
        using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.InspectionSystemType Type") )
        {
          // Nothing to do when the same type is set again, or when null is assigned while the
          // coupler holds no OID.
          if ((this._fieldType != null && this._fieldType.Equals(value)) || (!this._fieldTypeId.IsLoaded && value == null))
          {
            return;
          }
          
          //Check that Session instances are the same
          ValidateObjectSessionInstances(value);
          //Check that immutable attribute has been adhered to
          if (null != Type)
          {
            // Reading Type above may load the referenced object through the coupler. Once a type
            // is present, any different assignment ends in this ArgumentException, so the
            // reference can be set only once per object.
            throw new System.ArgumentException("Attempting to re-initialize object type [InspectionSystem] error. This type of object can only be initialized once.");
          }
          
          using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
          {
            
            int retryCounter = 0;
            lock (this.LockObject)
            {
              while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
              {
                
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                  else
                  {
                    // On this path Type returned null, so the old _fieldType recorded for rollback
                    // below is null.
                    if (value != null)
                    {
                      // Sends the type's OID; the coupler and cached object are updated only after
                      // the service accepted it.
                      GetChannel().set_TypeRef_Long(OID_Long, value.OID_Long);
                      this._fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                      // The previous object, not its OID, is stored for rollback. Undo derives the
                      // coupler OID again from whatever object it restores.
                      RollbackManager.Set(this._fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_TypeRef,
                        this);
                      this._fieldType = value;
                    }

                    else
                    {
                      // A null value uses a separate service operation and resets the coupler to
                      // OID 0, which is also what Undo uses for an empty reference.
                      GetChannel().set_Type_Long(OID_Long, null);
                      this._fieldTypeId.SetOID(0, SessionInstance);
                      RollbackManager.Set(this._fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_TypeRef, this);
                      this._fieldType = null;
                    }
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (global::System.ServiceModel.CommunicationException exc) 
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, SessionInstance); 
                }
                catch (global::System.Net.Sockets.SocketException seEx) 
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, seEx, SessionInstance); 
                }
                catch (global::System.Exception ex)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem:ProxyBiz.InspectionSystemType Type: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
              }
            }
            
            scope.Commit();
          }
          
          
        }
      }
    }
    
    /// <summary>
    /// Method form of the IP-string read, using its own channel operation. Unlike the property
    /// getter it does not check for a missing session. The inner catches handle only communication
    /// and socket errors, so any other exception reaches the outer handler, which logs it once and
    /// rethrows.
    /// </summary>
    public string GetIPAddressString()
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetIPAddressString_Long") )
      { 
        try
        {
          string result = null;
          int retryCounter = 0;
          lock (this.LockObject)
          {
            while  (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                else
                {
                  // Not cached: the string comes from the service on each call, and it is null if
                  // the retries run out.
                  result = GetChannel().GetIPAddressString_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
              }
            }
          }
          return result;
        }
        catch (global::System.Exception ex)
        {
            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.GetIPAddressString(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
        }
      }
    }

    
    /// <summary>
    /// Writes the IP string through the method-form channel operation in a transaction, then runs
    /// the business-rule reload. There is no equality check and no rollback entry.
    /// </summary>
    public void PutIPAddressString(string newVal)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("PutIPAddressString_Long") )
      { 
        try
        {
          // The value sent to the service; the original argument is what the rule check receives
          // afterwards.
          string v0 = newVal;
          using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
          {
            
            int retryCounter = 0;
            lock (this.LockObject)
            {
              while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
              {
                
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                }
                  else
                  {
                    GetChannel().PutIPAddressString_Long(OID_Long, v0);
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (global::System.ServiceModel.CommunicationException ce)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ce, SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException se)
                {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, se, SessionInstance);
                }
              }
            }
            
            // Commit happens after the lock is released and before the rule check.
            scope.Commit();
          }
          
          // The business-rule reload runs only after a commit and only if nothing was thrown. A
          // failure in it is caught by the outer handler, logged and rethrown.
          OnPutIPAddressStringBusinessRuleCheck(newVal);
          return;
        }
        catch (global::System.Exception ex)
        {
            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.PutIPAddressString(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
        }
      }

    }

    
    /// <summary>
    /// Looks the channel up from the session manager on every call by contract name and this
    /// object's session. Nothing is cached in the proxy, so a session that swaps its channel is
    /// picked up immediately.
    /// </summary>
    private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInspectionSystem GetChannel()
    {
      return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInspectionSystem>("IInspectionSystem", SessionInstance);
    }
    
    /// <summary>
    /// Explicit IProxy member handing out the same service channel that the proxy's own calls use.
    /// </summary>
    object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
    {
      return GetChannel();
    }
    
    /// <summary>
    /// Routes a server create notification by its association id to the matching collection, and
    /// sends other ids to the custom hook. Both collections are used without a null check, so this
    /// must follow a LoadData.
    /// </summary>
    internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      //find according property and call method of collection/reference, otherwise call OnCustomProcessCreateNotification
      switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId) notificationCreate.AID_Int)
      {
      case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.InspectionSystem_m_spComments:
        _fieldComments.ProcessCreateNotification(notificationCreate);
        break;
      case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.InspectionSystem_m_spExternalLinks:
        _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
        break;
      default:
        OnCustomProcessCreateNotification(notificationCreate);
        break;
      }
    }

    /// <summary>
    /// Collections are asked in a fixed order, comments first. The first that reports handling the
    /// OID stops the search, and only if neither does is the custom hook consulted.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      //forward to collections, otherwise call OnCustomProcessDeleteSubObjectNotification
      if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      
      if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    /// <summary>
    /// Each packet is matched by property id. Its version and new value go to the base helper
    /// together with the field by ref, so the helper can update the cached field in place. Unknown
    /// ids go to the custom hook.
    /// </summary>
    internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      //loop through updates in notification
      //find according change version, get according property and update value, otherwise call OnCustomProcessUpdateNotification
      foreach (var item in notificationUpdate.Packets)
      {
        int version = item.Version;
        switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) item.PropertyId_Int)
        {
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_IPAddress:
          // NewValue is unboxed with an exact cast. A packet carrying another numeric type, for
          // instance a long for this int, throws InvalidCastException and stops processing of the
          // remaining packets.
          this.SetVersionAndUpdate<int>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_IPAddress, version, ref _fieldIPAddress, (System.Int32) item.NewValue);
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_TraceabilitySystem:
          this.SetVersionAndUpdate<bool>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_TraceabilitySystem, version, ref _fieldTraceabilitySystem, (System.Boolean) item.NewValue);
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_IPName:
          this.SetVersionAndUpdate<string>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_IPName, version, ref _fieldIPName, (System.String) item.NewValue);
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_SoftwareVersion:
          this.SetVersionAndUpdate<string>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_SoftwareVersion, version, ref _fieldSoftwareVersion, (System.String) item.NewValue);
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_TypeRef:
          // The type reference arrives as a long OID. Both the cached object and the coupler are
          // handed over, so the helper can update them together.
          this.SetVersionAndUpdateReference<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystemType>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_TypeRef, version, ref _fieldType, _fieldTypeId, (long) item.NewValue);
          break;
        default:
          OnCustomProcessUpdateNotification(item);
          break;
        }
      }
    }

    /// <summary>
    /// Int-OID wrapper for the older API; every int widens to long exactly.
    /// </summary>
    [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
    {      
      return FindObject((long) nOid);
    }
    
    /// <summary>
    /// Logging wrapper around InternalFindObject. The start message is written only with debug
    /// enabled, while the found or not-found message in finally is always written, even when an
    /// exception is leaving and result is still null.
    /// </summary>
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
    {
      global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
      if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
      }
      try
      {
        result = InternalFindObject(nOid);
      }
      catch (global::System.Exception ex)
      {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
          throw;
      }
      finally
      {
        if (result != null)
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
        }
        
        else
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
        }
      }
      
      return result;
    }
    
    /// <summary>
    /// Int-OID wrapper for the deep search.
    /// </summary>
    [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
    {      
      return FindObjectDeep((long) nOid);
    }
    
    /// <summary>
    /// Logging wrapper around InternalFindObjectDeep, with the same logging rules as FindObject
    /// plus a runtime context scope.
    /// </summary>
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep") )
      { 
        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
        if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
        }
        try
        {
          result = InternalFindObjectDeep(nOid);
        }
        catch (global::System.Exception ex)
        {
            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
        }
        finally
        {
          if (result != null)
          {
            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
          }
          
          else
          {
            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
          }
        }
        
        return result;
      }
    }
    
    /// <summary>
    /// Rejects a null dictionary before any logging. The finally block reports the dictionary's
    /// count afterwards, and that count includes entries the caller put in before the call.
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects") )
      { 
        if (dictServerObjects == null)
        {
          throw new System.ArgumentNullException("dictServerObjects");
        }
        
        if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
        }
        try
        {
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (global::System.Exception ex)
        {
            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
        }
        finally
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
        }
      }
    }
    
    /// <summary>
    /// Rejects a null list, then delegates to InternalGetChildSubObjects. Exceptions are logged and
    /// rethrown.
    /// </summary>
    public override void GetChildSubObjects(global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
    {
      if (childObjects == null)
      {
        throw new System.ArgumentNullException("childObjects");
      }
      
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (global::System.Exception ex)
      {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
          throw;
      }
    }
    
    /// <summary>
    /// Int-OID wrapper for the server-object search.
    /// </summary>
    [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
    {      
      return FindServerObject((long) nServerObjectId);
    }
    
    /// <summary>
    /// Logging wrapper around InternalFindServerObject, with the same logging pattern as
    /// FindObject.
    /// </summary>
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
    { 
      global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
      if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
      }
      try
      {
        result = InternalFindServerObject(nServerObjectId);
      }
      catch (global::System.Exception ex)
      {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
          throw;
      }
      finally
      {
        if (result != null)
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, ToString());
        }
        
        else
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
        }
      }
      
      return result;
    }
    
    /// <summary>
    /// Int-OID wrapper for the hierarchy reference check.
    /// </summary>
    [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long) nOid);
    }
    
    /// <summary>
    /// Logging wrapper around InternalIsReferencedInHierarchy. The finally block logs the result
    /// even when an exception escapes, and false is logged in that case.
    /// </summary>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      using  ( new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy") )
      { 
        bool result = false;
        if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
        }
        try
        {
          result = InternalIsReferencedInHierarchy(nOid);
        }
        catch (global::System.Exception ex)
        {
            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
        }
        finally
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
        }
        
        return result;
      }
    }
    
    /// <summary>
    /// Reverses one recorded property change locally, without calling the service. Only the first
    /// entry of the operation is read, and property ids this class does not know go to
    /// OnCustomUndo.
    /// </summary>
    void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
    {
      // Takes the first property record; any further entries in the operation are not looked at
      // here.
      global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
      Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = undoProperty.Id;
      object value = undoProperty.Value;
      switch (id)
      {
      case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_IPAddress:
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_IPAddress + "] Value ] [" + this._fieldIPAddress + "] Orig Value = [" + value + "].", "Undo");
        // The stored old value goes into the field and the replaced value goes back into the
        // record, so applying the same operation again redoes the change. Example: field 20 and
        // record 10 become field 10 and record 20.
        int _fieldIPAddress_temp1 = this._fieldIPAddress;
        this._fieldIPAddress = (int) value;
        value = _fieldIPAddress_temp1;
        break;
      case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_TraceabilitySystem:
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_TraceabilitySystem + "] Value ] [" + this._fieldTraceabilitySystem + "] Orig Value = [" + value + "].", "Undo");
        bool _fieldTraceabilitySystem_temp1 = this._fieldTraceabilitySystem;
        this._fieldTraceabilitySystem = (bool) value;
        value = _fieldTraceabilitySystem_temp1;
        break;
      case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_IPName:
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_IPName + "] Value ] [" + this._fieldIPName + "] Orig Value = [" + value + "].", "Undo");
        string _fieldIPName_temp1 = this._fieldIPName;
        this._fieldIPName = (string) value;
        value = _fieldIPName_temp1;
        break;
      case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_SoftwareVersion:
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_SoftwareVersion + "] Value ] [" + this._fieldSoftwareVersion + "] Orig Value = [" + value + "].", "Undo");
        string _fieldSoftwareVersion_temp1 = this._fieldSoftwareVersion;
        this._fieldSoftwareVersion = (string) value;
        value = _fieldSoftwareVersion_temp1;
        break;
      case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_TypeRef:
        // Restoring a type object also resets the coupler, to the restored object's OID or to 0
        // for null, so later lazy resolution agrees with the restored value.
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.InspectionSystem_TypeRef + "] Value ] [" + (_fieldType == null ? (string) null : _fieldType.ToString()) + "] Orig Value = [" + value + "].", "Undo");
        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystemType _fieldType_temp1 = this._fieldType;
        this._fieldType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystemType) value;
        if (_fieldType != null)
        {
          this._fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
        }
        
        else
        {
          this._fieldTypeId.SetOID(0, SessionInstance);
        }
        
        value = _fieldType_temp1;
        break;
      default:
        // The custom hook returns the value to store back into the record, keeping the swap
        // behaviour for properties handled elsewhere.
        value = OnCustomUndo(id, value);
        break;
      }
      
      // Writes the swapped-out value back so the undo record now holds what was current before
      // this call.
      undoProperty.Value = value;
    }
    
    /// <summary>
    /// Int-OID wrapper for the shallow internal search.
    /// </summary>
    [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
    {      
      return InternalFindObject((long) nOid);
    }
    
    /// <summary>
    /// Matches this object's own OID first, then delegates to InternalFindSubObject. The handler
    /// only logs and rethrows.
    /// </summary>
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
    {
      try {
      if (this.OID_Long == nOid)
      {
        return this;
      }
      
      return InternalFindSubObject(nOid);
      }
      catch (global::System.Exception ex)
      {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
          throw;
      }
    }
    
    [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
    {      
      // Int-OID wrapper for the deep internal search.
      return InternalFindObjectDeep((long) nOid);
    }
    
    /// <summary>
    /// Searches this object, then the comments dictionary and its contents, then the link list and
    /// its contents, then the type object, and finally the hook. The first match wins.
    /// </summary>
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
    {
      try {
      global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
      if (this.OID_Long == nOid)
      {
        return this;
      }
      
      if (this._fieldComments != null)
      {
        if (this._fieldComments.OID_Long == nOid)
        {
          return this._fieldComments;
        }
        
        result = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldComments).InternalFindObjectDeep(nOid);
        if (result != null)
        {
          return result;
        }
      }
      
      if (this._fieldExternalLinks != null)
      {
        if (this._fieldExternalLinks.OID_Long == nOid)
        {
          return this._fieldExternalLinks;
        }
        
        result = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldExternalLinks).InternalFindObjectDeep(nOid);
        if (result != null)
        {
          return result;
        }
      }
      
      // Unlike the shallow search, this resolves the type reference from the coupler if needed, so
      // a deep search can load and cache the referenced type as a side effect.
      if (this._fieldType == null && this._fieldTypeId.IsLoaded)
      {
        this._fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystemType>(SessionInstance, this._fieldTypeId);
      }
      
      if (this._fieldType != null)
      {
        if (this._fieldType.OID_Long == nOid)
        {
          return this._fieldType;
        }
        
        result = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldType).InternalFindObjectDeep(nOid);
        if (result != null)
        {
          return result;
        }
      }
      result = OnInternalFindObjectDeep(nOid);
      return result;
      }
      catch (global::System.Exception ex)
      {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
          throw;
      }
    }
    
    [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
    {      
      // Int-OID wrapper for the internal server-object search.
      return InternalFindServerObject((long) nServerObjectId);
    }
    
    /// <summary>
    /// Collections are searched first. The type reference is matched by the coupler OID alone, and
    /// the object is resolved only when that OID matches, so unrelated searches never load it.
    /// </summary>
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
    {
      try {
      global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
      if (this.OID_Long == nServerObjectId)
      {
        return this;
      }
      
      if (this._fieldComments != null)
      {
        result = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldComments).InternalFindServerObject(nServerObjectId);
        if (result != null)
        {
          return result;
        }
      }
      
      if (this._fieldExternalLinks != null)
      {
        result = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldExternalLinks).InternalFindServerObject(nServerObjectId);
        if (result != null)
        {
          return result;
        }
      }
      
      if (this._fieldTypeId.IsLoaded && this._fieldTypeId.OID == nServerObjectId)
      {
        if (_fieldType == null)
        {
          _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.InspectionSystemType>(SessionInstance, this._fieldTypeId);
        }
        
        // Logs the object type of the resolved reference; this relies on resolution having
        // produced a non-null object.
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldType.ObjectType);
        return this._fieldType;
      }
      result = OnInternalFindServerObject(nServerObjectId);
      return result;
      }
      catch (global::System.Exception ex)
      {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
          throw;
      }
    }
    
    /// <summary>
    /// The level is incremented once before descending, so both collections receive the caller's
    /// level plus one. Resource-object collections and the type reference are not walked here.
    /// </summary>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      try {
      nHierarchyLevel++;
      if (this._fieldComments != null && !this._fieldComments.IsResourceObject)
      {
        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      
      if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject)
      {
        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects); 
      }
      catch (global::System.Exception ex)
      {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
          throw;
      }
    }
    
    /// <summary>
    /// Adds sub-objects only from collections that are neither resource objects nor named objects,
    /// then lets the hook add more.
    /// </summary>
    public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
    {
      try {
      if (this._fieldComments != null && !this._fieldComments.IsResourceObject && !this._fieldComments.IsNamedObject)
      {
        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldComments).InternalGetChildSubObjects(childObjects);
      }
      
      if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject && !this._fieldExternalLinks.IsNamedObject)
      {
        ((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldExternalLinks).InternalGetChildSubObjects(childObjects);
      }
      OnInternalGetChildSubObjects(childObjects); 
      }
      catch (global::System.Exception ex)
      {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
          throw;
      }
    }
    
    [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      // Int-OID wrapper for the internal hierarchy check.
      return InternalIsReferencedInHierarchy((long) nOid);
    }
    
    /// <summary>
    /// Checks this object, comments, external links and then the type, but only if the type object
    /// is already resolved. Unlike the deep find it never loads the type from the coupler, so an
    /// unresolved reference is not checked here.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try {
      if (this.OID_Long == nOid)
      {
        return true;
      }
      
      if (this._fieldComments != null)
      {
        if (this._fieldComments.OID_Long == nOid)
        {
          return true;
        }
        
        if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldComments).InternalIsReferencedInHierarchy(nOid))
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
        
        if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
        {
          return true;
        }
      }
      
      if (this._fieldType != null)
      {
        if (this._fieldType.OID_Long == nOid)
        {
          return true;
        }
        
        if (((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject) this._fieldType).InternalIsReferencedInHierarchy(nOid))
        {
          return true;
        }
      }
      return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (global::System.Exception ex)
      {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("InspectionSystem.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
          throw;
      }
    }
  }
}
