/*
 * Client-side proxy for one vacuum tool type record kept by a remote service, reached through a
 * channel that the session hands out for each call. Constructors ask the server to create a record
 * or load an existing one, and every server reply flows into one locked LoadData routine that
 * fills the two sizes, the verification barcode, the comments dictionary and the external links
 * list. Local edits travel the other way: size setters and collection change events call the
 * channel inside a transaction scope, mostly with a retry loop for communication failures. Server
 * notifications, undo operations and recursive hierarchy searches then read or change the same
 * fields, so they expect LoadData to have run first.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Runtime.Serialization;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Utils;
  using Cyretix.As.Oib.SiplacePro.Proxy.Configuration;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
  using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
  using UndoOperation = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation;
  using VacuumToolTypeData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType;
  using BarcodeData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode;
  using ExternalLinkData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;
  using NamedObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase;
  using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.Common.Proxy.Logging;


  /// <summary>
  /// Server-backed object whose state is the union of the fields below. It supports deserialization
  /// fix-up, exposes its channel through IProxy, and lets the rollback machinery restore sizes
  /// through IUndo.
  /// </summary>
  [Serializable]
  [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
  public sealed class VacuumToolType : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    /// <summary>
    /// Composite child barcode. It is null when the server data carries none, and it is replaced
    /// only by LoadData, a create notification or a delete notification.
    /// </summary>
    private Barcode _fieldVerificationBarcode;
    /// <summary>
    /// Comments keyed by int. The proxy is created on the first LoadData and kept across reloads,
    /// so that handlers subscribed to its events stay attached.
    /// </summary>
    private DictionaryProxy<int, string> _fieldComments;
    /// <summary>
    /// Ordered list of external link proxies. Like the comments field, it is created once on the
    /// first LoadData and then synchronised in place on later loads.
    /// </summary>
    private ListProxy<ExternalLink> _fieldExternalLinks;

    #region .ctor

    /// <summary>
    /// Runs after binary deserialization. It attaches the object to the session used during
    /// deserialization, registers resource objects in the static object cache under their OID, and
    /// restores parent links.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(Object sender)
    {
      // This must come first, because the cache registration below reads _session, and
      // SetParentsAfterDeserialization may need a session as well.
      SetSessionInstance(Session.InitializingSessionForDeserialization);

      // Only resource objects go into the static cache. Other objects are added to the
      // named-object cache later, by LoadData.
      if(_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticObject(OID, this);
      }

      SetParentsAfterDeserialization();
    }

    /// <summary>
    /// Local copies of the sizes. The initial 50 matches the DefaultValue attribute on SizeX and
    /// SizeY, and LoadData overwrites it with the server value.
    /// </summary>
    private double _fieldSizeX = 50d;
    private double _fieldSizeY = 50d;

    /// <summary>
    /// Session-less overload. It runs the same create-in-temp-folder path as
    /// VacuumToolType(Session) but calls no base constructor with a session, so SessionInstance
    /// comes from whatever the parameterless base constructor sets.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public VacuumToolType()
    {
      #region Proxy
      // The whole creation runs in one transaction scope, which is committed after the retry loop
      // ends.
      using(var trans = new TransactionScope(SessionInstance))
      {
        // The for header never increments i. The counter advances only through the ref argument
        // given to ForceCheckAlive and HandleCommunicationError, and a successful call leaves the
        // loop with break.
        for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            // When the service is known to be down and the session is not still initializing, the
            // code checks liveness first and restarts the iteration instead of calling the
            // channel.
            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              continue;
            }
            // With no folder given, the new record is created in the session's temporary folder
            // for VacuumToolType objects, and the returned data is loaded into this proxy.
            int i_TempType_OID = SessionInstance.GetTempFolder(ObjectServerType.VacuumToolType).OID;
            LoadData(GetChannel().CreateFromFolder(i_TempType_OID));
            // A successful round trip marks the service as alive again, so later calls skip the
            // liveness check.
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(System.ServiceModel.CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog(String.Format("VacuumToolType(): Got exception!"), Logger.LogLevel.Error, ex);
            throw;
          }
        }
         trans.Commit();
      }
      #endregion Proxy
      
    }

    /// <summary>
    /// Session-less overload that creates the record inside the given folder, using folder.OID,
    /// rather than in the temporary folder.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public VacuumToolType(Folder folder)
    {
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              continue;
            }
            LoadData(GetChannel().CreateFromFolder(folder.OID));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(System.ServiceModel.CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog(String.Format("VacuumToolType(ProxyBiz.Folder folder): Got exception!"), Logger.LogLevel.Error, ex);
            throw;
          }
        }
         trans.Commit();
      }
      #endregion Proxy
      
    }

    /// <summary>
    /// Session-less overload that creates the record in the temporary folder with an initial name
    /// and user text, in one server call.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public VacuumToolType(string strName, string strUserText)
    {
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              continue;
            }
            int i_TempType_OID = SessionInstance.GetTempFolder(ObjectServerType.VacuumToolType).OID;
            LoadData(GetChannel().CreateFromFolderWithNameUserText(i_TempType_OID, strName, strUserText));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(System.ServiceModel.CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog(String.Format("VacuumToolType(string strName,string strUserText): Got exception!"), Logger.LogLevel.Error, ex);
            throw;
          }
        }
         trans.Commit();
      }
      #endregion Proxy
      
    }

    /// <summary>
    /// Session-less overload that creates the record in the given folder with an initial name and
    /// user text.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public VacuumToolType(Folder folder, string strName, string strUserText)
    {
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              continue;
            }
            LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(System.ServiceModel.CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog(String.Format("VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!"), Logger.LogLevel.Error, ex);
            throw;
          }
        }
         trans.Commit();
      }
      #endregion Proxy
      
    }

    /// <summary>
    /// Session-less overload that creates the record in the given folder with only an initial name.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public VacuumToolType(Folder folder, string strName)
    {
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              continue;
            }
            LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(System.ServiceModel.CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog(String.Format("VacuumToolType(ProxyBiz.Folder folder,string strName): Got exception!"), Logger.LogLevel.Error, ex);
            throw;
          }
        }
         trans.Commit();
      }
      #endregion Proxy
      
    }

    /// <summary>
    /// Preferred constructor when several adapters are connected. The session goes to the base
    /// class first, so that SessionInstance and GetChannel resolve against it, and then a new
    /// record is created in that session's temporary folder.
    /// </summary>
    public VacuumToolType(ProxyArch.Session session) :
          base(session)
    {
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              continue;
            }
            int i_TempType_OID = SessionInstance.GetTempFolder(ObjectServerType.VacuumToolType).OID;
            LoadData(GetChannel().CreateFromFolder(i_TempType_OID));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(System.ServiceModel.CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog(String.Format("VacuumToolType(ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, ex);
            throw;
          }
        }
         trans.Commit();
      }
      #endregion Proxy
      
    }
    /// <summary>
    /// Creates the record in the given folder within the passed session. folder.OID is read inside
    /// the try, so a null folder raises a NullReferenceException that the general catch logs and
    /// rethrows.
    /// </summary>
    public VacuumToolType(Folder folder, ProxyArch.Session session) :
          base(session)
    {
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              continue;
            }
            LoadData(GetChannel().CreateFromFolder(folder.OID));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(System.ServiceModel.CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog(String.Format("VacuumToolType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, ex);
            throw;
          }
        }
         trans.Commit();
      }
      #endregion Proxy
      
    }

    /// <summary>
    /// Creates the record in the session's temporary folder, with a name and user text set by the
    /// server call itself.
    /// </summary>
    public VacuumToolType(string strName, string strUserText, ProxyArch.Session session) :
          base(session)
    {
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              continue;
            }
            int i_TempType_OID = SessionInstance.GetTempFolder(ObjectServerType.VacuumToolType).OID;
            LoadData(GetChannel().CreateFromFolderWithNameUserText(i_TempType_OID, strName, strUserText));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(System.ServiceModel.CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog(String.Format("VacuumToolType(string strName,string strUserText, ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, ex);
            throw;
          }
        }
         trans.Commit();
      }
      #endregion Proxy
      
    }
    /// <summary>
    /// Creates the record in the given folder with a name and user text, against the passed
    /// session.
    /// </summary>
    public VacuumToolType(Folder folder, string strName, string strUserText,
          ProxyArch.Session session) :
          base(session)
    {
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              continue;
            }
            LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(System.ServiceModel.CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog(String.Format("VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, ex);
            throw;
          }
        }
         trans.Commit();
      }
      #endregion Proxy
      
    }
    /// <summary>
    /// Creates the record in the given folder with a name only, against the passed session.
    /// </summary>
    public VacuumToolType(Folder folder, string strName,
          ProxyArch.Session session) :
          base(session)
    {
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              continue;
            }
            LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(System.ServiceModel.CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog(String.Format("VacuumToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, ex);
            throw;
          }
        }
         trans.Commit();
      }
      #endregion Proxy
      
    }

    /// <summary>
    /// Internal constructors used to wrap records that already exist. These four do not open a
    /// transaction scope, and only the OID and path variants retry on communication errors.
    /// </summary>
    internal VacuumToolType(int nOid, ProxyArch.Session session) :
          base(session)
    {
      // Fetches the record by numeric OID through the retrying Load(int).
      Load(nOid);
    }

    internal VacuumToolType(string strPath, ProxyArch.Session session) :
          base(session)
    {
      // Fetches the record by path string through the retrying Load(string).
      Load(strPath);
    }

    internal VacuumToolType(VacuumToolTypeData data, ProxyArch.Session session) :
          base(session)
    {
      // Wraps data already fetched, with no server call.
      LoadData(data);
    }

    internal VacuumToolType(NamedObjectBaseData data, ProxyArch.Session session) :
          base(session)
    {
      // The direct cast throws InvalidCastException if data is any other NamedObjectBase type.
      LoadData((VacuumToolTypeData)data);
    }

    #endregion //.ctor
    
    #region Load

    /// <summary>
    /// Loads by OID with the same retry pattern as the constructors but without a transaction
    /// scope. Non-communication errors are logged and rethrown.
    /// </summary>
    private void Load(int nOid)
    {
      #region Proxy
      for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            continue;
          }
          LoadData(GetChannel().LoadNi(nOid));
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch(System.ServiceModel.CommunicationException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
        }
        catch(System.Net.Sockets.SocketException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
        }
        catch(Exception ex)
        {
          Logger.DoLog(String.Format("VacuumToolType.Load(int nOid): Got exception!"), Logger.LogLevel.Error, ex);
          throw;
        }
      }
      #endregion Proxy
      
    }

    /// <summary>
    /// Same as Load(int), but the channel resolves the record by path.
    /// </summary>
    private void Load(string strPath)
    {
      #region Proxy
      for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            continue;
          }
          LoadData(GetChannel().LoadNi(strPath));
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch(System.ServiceModel.CommunicationException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
        }
        catch(System.Net.Sockets.SocketException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
        }
        catch(Exception ex)
        {
          Logger.DoLog(String.Format("VacuumToolType.Load(string strPath): Got exception!"), Logger.LogLevel.Error, ex);
          throw;
        }
      }
      #endregion Proxy
      
    }
    #endregion //Load

    #region LoadData
    /// <summary>
    /// Generic entry point used by the base class. Data of any other type makes the as-cast yield
    /// null, and the call then does nothing.
    /// </summary>
    internal override void LoadDataFromBase(ObjectBaseData data)
    {
      VacuumToolTypeData objectData = data as VacuumToolTypeData;
      if(objectData != null)
      {
        LoadData(objectData);
      }
    }

    /// <summary>
    /// Central routine that copies server data into this proxy, used by constructors, loaders,
    /// reloads and LoadDataFromBase. It holds LockObject for the whole update, so concurrent loads
    /// on one instance do not interleave.
    /// </summary>
    internal void LoadData(VacuumToolTypeData data)
    {
      lock(LockObject)
      {
        #region Proxy
        // The log call dereferences data before any check, so a null argument fails here.
        Logger.DoLog("Loading VacuumToolType with OID: {0}", data.OID);
                        
        // A resource object that has already been loaded ignores further data. For such objects,
        // Reload and ReloadInitialize still query the server but change nothing locally.
        if(IsLoaded && IsResourceObject)
        {
          return;
        }
        // IsLoaded stays false until the very end, so if a step below throws, the object remains
        // flagged as not loaded.
        IsLoaded = false;
        #endregion Proxy

        
        #region Proxy
        // Negative OIDs are replaced by the session's mapping when one exists. For example,
        // data.OID -5 with MapOids[-5] = 1234 gives this object OID 1234. Without a mapping, the
        // negative value is kept. The data object itself is changed too.
        if(data.OID < 0)
        {
          if(SessionInstance.MapOids.ContainsKey(data.OID))
          {
            data.OID = SessionInstance.MapOids[data.OID];
          }
        }
                                                                  
        // The OID must be set before base.LoadData and before the cache registration below, since
        // both use it.
        SetOid(data.OID);
        
        base.LoadData(data);
        #endregion Proxy
        
        #region Attributes
        // Registers this instance in the session's named-object cache under its OID.
        SessionInstance.ObjectCache.AddNamedObject(OID, this);
        _fieldSizeX = data.SizeX;
        _fieldSizeY = data.SizeY;
        
        #region VerificationBarcode
        if(data.VerificationBarcode != null)
        {
          // The current barcode proxy is reused and reloaded in place only when both its OID and
          // its object type match the incoming data. Otherwise a proxy is fetched or created for
          // this association, with this object as its parent.
          if(_fieldVerificationBarcode != null && _fieldVerificationBarcode.OID == data.VerificationBarcode.OID && (int)_fieldVerificationBarcode.ObjectType == data.VerificationBarcode.ObjectType_Int)
          {
            _fieldVerificationBarcode.LoadData(data.VerificationBarcode);
          }
          else
          {
                        
            _fieldVerificationBarcode = ObjectInstanceHelper.GetOrCreateNonserver<BarcodeData, Barcode>(
              SessionInstance, data.VerificationBarcode, this, AssociationId.VacuumToolType_m_spVerificationBarcode, false);
          }
        }
        else
        {
          // No barcode in the data clears the local reference. No server call or parent detach
          // happens here.
          _fieldVerificationBarcode = null;
        }
        #endregion

        
        #region Comments
        // First load: the comments proxy is built, then filled straight from the data.
        if(_fieldComments == null)
        {
          // The proxy is given a list holding a single false entry.
          List<bool> lockInfo = new List<bool>();
          lockInfo.Add(false);
          
          // Resource objects get a proxy with no association ID and no event subscriptions, so
          // edits to their comments are not forwarded to the server through the handlers in this
          // class.
          if(IsResourceObject)
          {
            _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, lockInfo);
          }
          else
          {
                                                                                                              
                        
            _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.VacuumToolType_m_spComments, false, lockInfo);
            // For other objects, add, remove and clear on the dictionary are routed to
            // OnCommentsAdding, OnCommentsRemoving and OnCommentsClearing, which call the server.
            _fieldComments.DictionaryAdding += OnCommentsAdding;
            _fieldComments.DictionaryRemoving += OnCommentsRemoving;
            _fieldComments.DictionaryClearing += OnCommentsClearing;
          }
                                                                 
          #region CommentsFillCollection

          if(data.Comments_CR != null)
          {
            foreach(var item in data.Comments_CR)
            {
                        
                        
              // Each Comments_CR entry maps a key to a pair whose Key is the record ID and whose
              // Value is the comment text. Both are stored, so later loads can detect changed
              // records.
              int nKey = (int)item.Key;
              string strValue = (string)item.Value.Value;
              int nRecordId = item.Value.Key;
              _fieldComments.AddInternal(nKey, strValue, nRecordId);
            }
          }
                          
          #endregion //CommentsFillCollection
        }
        else
        {
          if(data.Comments_CR != null)
          {
            // Later loads: the helper returns a list of keys that are removed at the end of this
            // block unless the loop below removes them first.
            List<int> NotChanged = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR);

            foreach(var item in data.Comments_CR)
            {
              int nKey = (int)item.Key;
              string strValue = (string)item.Value.Value;
              int nRecordId = item.Value.Key;

              // An entry counts as unchanged only when the same key already holds the same record
              // ID. For example, if key 1 holds record 10 and the data brings key 1 with record
              // 12, key 1 is removed and re-added with record 12 and its text.
              if(!_fieldComments.ContainsCollectionRecord(nKey, nRecordId))
              {
                if(_fieldComments.ContainsKey(nKey))
                {
                  _fieldComments.RemoveInternal(nKey);
                  // The key has just been rebuilt, so it is dropped from the pending list;
                  // otherwise the final loop would delete the fresh entry.
                  NotChanged.Remove(nKey);
                }
                _fieldComments.AddInternal(nKey, strValue, nRecordId);
              }
            }

            // Keys still in the list after the loop are removed.
            foreach(var item in NotChanged)
            {
              _fieldComments.RemoveInternal(item);
            }
          }
          else
          {
            // Data without comments empties the local dictionary.
            _fieldComments.ClearInternal();
          }
        }
        #endregion
                                    
        #region ExternalLinks
        // First load of the external links list. It follows the same resource and non-resource
        // split as the comments, with swap and move events forwarded as well.
        if(_fieldExternalLinks == null)
        {
          if(IsResourceObject)
          {
            _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
          }
          else
          {
                                                                                                              
                        
            _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.VacuumToolType_m_spExternalLinks, false, false);
            _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
            _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
            _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
            _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
            _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
          }
                                                                 
          #region ExternalLinksFillCollection

          if(data.ExternalLinks != null)
          {
            foreach(var item in data.ExternalLinks)
            {
                        
              ExternalLink obj = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.VacuumToolType_m_spExternalLinks, false);
              // Each link proxy is fetched or created with the list as its parent, then appended
              // with -1 as the second argument.
              _fieldExternalLinks.AddInternal(obj , -1);
            }
          }
                          
          #endregion //ExternalLinksFillCollection
        }
        else
        {
          if(data.ExternalLinks != null)
          {
            // Later loads: the helper maps positions in the incoming list to link proxies that
            // already exist, so that those instances are kept and reloaded rather than replaced.
            Dictionary<int, ExternalLink> dictObjectsByIndex = CollectionHelper.GetNewIndexesAndObjects<ExternalLinkData, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
            // Holds the new list contents in server order. Its capacity is the incoming count.
            List<ExternalLink> template = new List<ExternalLink>(data.ExternalLinks.Count);
            int nIndex = 0;
            foreach(var item in data.ExternalLinks)
            {
              ExternalLink temp = null;
              // Positions found in the map reuse the existing proxy and refresh it. Other
              // positions get a fetched or new proxy. For example, with three incoming links and a
              // map of {0, 2}, positions 0 and 2 are reloaded in place and position 1 is created.
              if(dictObjectsByIndex.ContainsKey(nIndex))
              {                
                temp = dictObjectsByIndex[nIndex];
                temp.LoadData(item);
              }
              else
              {
                temp = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.VacuumToolType_m_spExternalLinks, false);
              }
              template.Add(temp);
              nIndex++;
            }
            // Replaces the list contents with the template in one step, keeping the server order.
            _fieldExternalLinks.SyncInternal(template);
          }
          else
          {
            // Data without external links empties the local list.
            _fieldExternalLinks.ClearInternal();
          }
        }
        #endregion
        #endregion Attributes
        

        #region Proxy
        // These final steps run only after every field is filled, so the completion hook sees a
        // fully loaded object.
        UpdateObjectType(ObjectType.VacuumToolType);

        OnLoadDataComplete(data);
        IsLoaded = true;
        #endregion Proxy
        
      }

    }

    /// <summary>
    /// Single-attempt reload with no retry loop and no transaction. Any exception, including a
    /// communication error, is logged and rethrown.
    /// </summary>
    internal override void ReloadInitialize()
    {
      try
      {
        VacuumToolTypeData data = GetChannel().LoadNi(OID);
        LoadData(data);
        SessionInstance.IsServiceAlive = true;
      }
      catch(Exception ex)
      {
        Logger.DoLog(String.Format("VacuumToolType.ReloadInitialize(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }
    
    /// <summary>
    /// Re-fetches this object by its current OID and reapplies it through LoadData, retrying on
    /// communication and socket errors like the loaders. A loaded resource object is left
    /// unchanged, because LoadData returns early.
    /// </summary>
    public override void Reload()
    {
      #region Proxy
      for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            continue;
          }
          VacuumToolTypeData data = GetChannel().LoadNi(OID);
          LoadData(data);
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch(System.ServiceModel.CommunicationException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
        }
        catch(System.Net.Sockets.SocketException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
        }
        catch(Exception ex)
        {
          Logger.DoLog(String.Format("VacuumToolType.Reload(): Got exception!"), Logger.LogLevel.Error, ex);
          throw;
        }
      }
      #endregion Proxy
      
    }
    #endregion //LoadData

    #region Collection Events

#region AttributeEventHandler
    
    /// <summary>
    /// Runs when a comment is added locally to a non-resource object. It sends the key and text to
    /// the server in a transaction and returns the integer the channel call gives back.
    /// </summary>
    private int OnCommentsAdding(object sender, DictionaryChangeArgs args)
    {
      // This -1 is returned only if the channel call throws, which skips the assignment and the
      // commit.
      int nRetVal = -1;
      
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        nRetVal = GetChannel().CommentsAdd2(OID, (int)args.Key, (string)args.Value);
        trans.Commit();
      }
      #endregion Proxy

      return nRetVal;
    }

    /// <summary>
    /// Sends a comment key removal to the server and always returns -1. There is no retry loop, so
    /// a communication error goes to the caller.
    /// </summary>
    private int OnCommentsRemoving(object sender, DictionaryChangeArgs args)
    {
      int retVal = -1;
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        GetChannel().CommentsRemove(OID, (int)args.Key);
        trans.Commit();
      }
      #endregion Proxy

      return retVal;
    }

    /// <summary>
    /// Clears all comments of this object on the server and always returns -1.
    /// </summary>
    private int OnCommentsClearing(object sender, DictionaryChangeArgs args)
    {
      int retVal = -1;
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        GetChannel().CommentsClear(OID);

        trans.Commit();
      }
      #endregion Proxy

      return retVal;
    }
    
    /// <summary>
    /// Forwards a new link to the server by the link's OID. The session check runs inside the
    /// transaction, before the channel call.
    /// </summary>
    private int OnExternalLinksAdding(object sender, ListChangeArgs args)
    {
      int retVal = -1;      
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        ValidateObjectSessionInstances(args.Item);
        GetChannel().ExternalLinksAdd(OID, ((ExternalLink)args.Item).OID);

        trans.Commit();
      }
      #endregion Proxy

      return retVal;      
    }
    
    /// <summary>
    /// The server identifies the link by position, taken from the current ExternalLinks list, so
    /// the item must still be in the list when this runs. If IndexOf does not find it, -1 is sent.
    /// </summary>
    private int OnExternalLinksRemoving(object sender, ListChangeArgs args)
    {
      int retVal = -1;
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ExternalLink)args.Item));
        
        trans.Commit();
      }
      #endregion Proxy
      
      return retVal;
    }
    
    /// <summary>
    /// Clears the server-side link list of this object and always returns -1.
    /// </summary>
    private int OnExternalLinksClearing(object sender, ListChangeArgs args)
    {
      int retVal = -1;
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        GetChannel().ExternalLinksClear(OID);

        trans.Commit();
      }
      #endregion Proxy
      
      return retVal;
    }

    /// <summary>
    /// Value1 and Value2 carry the two positions to exchange. They are passed in that order to the
    /// server.
    /// </summary>
    private int OnExternalLinksSwapping(object sender, ListChangeArgs args)
    {
      int retVal = -1;
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        GetChannel().ExternalLinksSwap(OID, (int)args.Value1, (int)args.Value2);
        
        trans.Commit();
      }
      #endregion Proxy

      return retVal;
    }

    /// <summary>
    /// Value1 and Value2 are forwarded in order as the two positions of the move.
    /// </summary>
    private int OnExternalLinksMoving(object sender, ListChangeArgs args)
    {
      int retVal = -1;
      #region Proxy
      using(var trans = new TransactionScope(SessionInstance))
      {
        GetChannel().ExternalLinksMove(OID, (int)args.Value1, (int)args.Value2);        
        trans.Commit();
      }
      #endregion Proxy

      return retVal;
    }
#endregion //AttributeEventHandler

    #endregion //CollectionEvents

    #region AttributeEventHandler
    #region SizeX
    /// <summary>
    /// The 0 to 9999 range and the default of 50 are declared by attributes. The setter itself
    /// sends any value that differs from the current one.
    /// </summary>
    [RangeValue(0, 9999)]
    [DefaultValue(50)]
    [Documentation("Size in X")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double SizeX
    {
      get
      {
        return _fieldSizeX;
      }
      set
      {
        // Unchanged values make no server call and leave no rollback entry. For example, setting
        // 50 on a freshly loaded default returns here.
        if(_fieldSizeX.Equals(value))
        {
          return;
        }

        #region Proxy
        using(var trans = new TransactionScope(SessionInstance))
        {
          for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                continue;
              }
              // The order matters. The server is updated first, then the old value is recorded for
              // rollback, and only then is the field changed. If the channel call throws, the
              // field and the rollback state stay as they were.
              GetChannel().set_SizeX(OID, value);
              RollbackManager.Set(_fieldSizeX, PropertyId.VacuumToolType_SizeX, this);
              _fieldSizeX = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch(System.ServiceModel.CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
            }
            catch(System.Net.Sockets.SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
            }
            catch(Exception ex)
            {
              Logger.DoLog(String.Format("VacuumToolType:double SizeX: Got exception!"), Logger.LogLevel.Error, ex);
              throw;
            }
          }
           trans.Commit();
        }
        #endregion Proxy
        
      }
    }
    #endregion //SizeX

    #region SizeY
    /// <summary>
    /// Same contract as SizeX, using its own property ID for rollback and update notifications.
    /// </summary>
    [RangeValue(0, 9999)]
    [DefaultValue(50)]
    [Documentation("Size in Y")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double SizeY
    {
      get
      {
        return _fieldSizeY;
      }
      set
      {
        // As with SizeX, an equal value returns without touching the server.
        if(_fieldSizeY.Equals(value))
        {
          return;
        }

        #region Proxy
        using(var trans = new TransactionScope(SessionInstance))
        {
          for(int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                continue;
              }
              // The server is written first, then the old value is recorded for rollback, then the
              // local field is changed.
              GetChannel().set_SizeY(OID, value);
              RollbackManager.Set(_fieldSizeY, PropertyId.VacuumToolType_SizeY, this);
              _fieldSizeY = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch(System.ServiceModel.CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
            }
            catch(System.Net.Sockets.SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
            }
            catch(Exception ex)
            {
              Logger.DoLog(String.Format("VacuumToolType:double SizeY: Got exception!"), Logger.LogLevel.Error, ex);
              throw;
            }
          }
           trans.Commit();
        }
        #endregion Proxy
        
      }
    }
    #endregion //SizeY

#region Collection Properties
#region VerificationBarcode
    /// <summary>
    /// Read-only. The barcode reference changes only through LoadData, create notifications and
    /// delete notifications, and the server is not called when it is read.
    /// </summary>
    [Documentation("Barcode which is used for verification of the vacuum tool")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]    
    [PropertyStereoType(PropertyType.Composite)]
    public Barcode VerificationBarcode
    {
      get
      {
        return _fieldVerificationBarcode;
      }
    }
#endregion

#region Comments
    /// <summary>
    /// Exposes the live dictionary proxy. It is null before the first LoadData, and afterwards
    /// changes made through it reach the server via the comment handlers, for non-resource objects.
    /// </summary>
    [Documentation("Comments")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    
    [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1,  ObjectStereotype.Int)]
    [CollectionType("string", CollectionTypeAttribute.PartType.Value, 1,  ObjectStereotype.String)]    

    [PropertyStereoType(PropertyType.Collection)]
    public DictionaryProxy<int,string> Comments
    {
      get
      {
        return _fieldComments;        
      }
    }
#endregion Comments

#region ExternalLinks
    /// <summary>
    /// Exposes the live list proxy. It is null before the first LoadData, and for non-resource
    /// objects its add, remove, clear, swap and move events call the server.
    /// </summary>
    [Documentation("Collection which contains references to external documents.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    
    [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Value, 1,  ObjectStereotype.Object)]
    [PropertyStereoType(PropertyType.Collection)]
    public ListProxy<ExternalLink> ExternalLinks
    {
      get
      {
        return _fieldExternalLinks;        
      }
    }
#endregion ExternalLinks

#endregion //CollectionProperties
    #endregion AttributeHandler
    /// <summary>
    /// Looks up the channel from SessionManager on every call, by interface name and the current
    /// session, so each server call uses the channel registered for this object's session.
    /// </summary>
    private IVacuumToolType GetChannel()
    {
      return SessionManager.GetChannel<IVacuumToolType>("IVacuumToolType", SessionInstance);
    }

    #region IProxy Members

    /// <summary>
    /// Lets framework code reach the same channel that this proxy uses.
    /// </summary>
    object IProxy.GetProxy()
    {
      return GetChannel();
    }

    #endregion

    #region Notifications

    /// <summary>
    /// Applies a server notice that a child was created, chosen by association ID. Comments and
    /// links are delegated to their proxies, and unknown associations go to the custom hook.
    /// </summary>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
      switch((AssociationId)notificationCreate.AID_Int)
      {
        case AssociationId.VacuumToolType_m_spVerificationBarcode:
          // A barcode proxy is built only when none exists or the current one still has OID 0, so
          // an already bound barcode is kept.
          if (_fieldVerificationBarcode == null || _fieldVerificationBarcode.OID == 0)
          {
            _fieldVerificationBarcode = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Barcode>(SessionInstance, notificationCreate, this);
          }
          break;
        case AssociationId.VacuumToolType_m_spComments:
          _fieldComments.ProcessCreateNotification(notificationCreate);
          break;
        case AssociationId.VacuumToolType_m_spExternalLinks:
          _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
          break;
        default:
          OnCustomProcessCreateNotification(notificationCreate);
          break;
      }
    }
#region DeleteSubOject
    /// <summary>
    /// Returns true at the first holder that owns the deleted OID, checking the barcode, then
    /// comments, then links, then the custom hook. The comments and links proxies are used without
    /// null checks, so LoadData must have run.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
    {

        if (_fieldVerificationBarcode != null)
        {
          if(((IObject)_fieldVerificationBarcode).OID == nDeleteSubObjectOid)
          {
            // The barcode is also removed from the named server parent when there is one, before
            // the local reference is dropped.
            if (ServerParentNamed != null)
            {
              ServerParentNamed.RemoveSubObject(_fieldVerificationBarcode);
            }
            _fieldVerificationBarcode = null;
            return true;
          }
        }
      if(_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      if(_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

#endregion //DeleteSubOject
    /// <summary>
    /// Each packet carries a property ID, a version and a new value. The two sizes and the barcode
    /// are handled here, and any other property, including the collections, goes to the custom
    /// hook.
    /// </summary>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
      foreach(NotificationUpdatePacket report in notificationUpdate.Packets)
      {
        int nVersion = report.Version;

        switch((PropertyId)report.PropertyId_Int)
        {
          case PropertyId.VacuumToolType_SizeX:
            // The cast to double requires the packet to carry a boxed double; any other boxed type
            // throws InvalidCastException.
            this.SetVersionAndUpdate(PropertyId.VacuumToolType_SizeX, nVersion, ref _fieldSizeX, (double)report.NewValue);
            break;
          case PropertyId.VacuumToolType_SizeY:
            this.SetVersionAndUpdate(PropertyId.VacuumToolType_SizeY, nVersion, ref _fieldSizeY, (double)report.NewValue);
            break;
          case PropertyId.VacuumToolType_VerificationBarcode:
            this.SetVersionAndUpdate(PropertyId.VacuumToolType_VerificationBarcode, nVersion, ref _fieldVerificationBarcode, (Barcode)report.NewValue);
            break;
          default:
            OnCustomProcessUpdateNotification(report);
            break;
        }
      }
    }

    #endregion //Notifications

    #region Proxy Recursive Process Functions
    #region FindObject
    /// <summary>
    /// Logging wrapper around InternalFindObject. The start line appears only with debug logging
    /// on, while the result line in finally is written on every path; when the inner call throws,
    /// retVal is still null, so it reports not found before the exception continues.
    /// </summary>
    public override IObject FindObject(int nOid)
    {
      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
      }
      IObject retVal = null;
      try
      {
        retVal = InternalFindObject(nOid);
      }
      catch(Exception ex)
      {
        Logger.DoLog(String.Format("VacuumToolType.FindObject(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if(retVal != null)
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
    #endregion //FindObject

    #region FindObjectDeep
    /// <summary>
    /// Logging wrapper around InternalFindObjectDeep, with the same start, result and rethrow
    /// behaviour as FindObject.
    /// </summary>
    public override IObject FindObjectDeep(int nOid)
    {
      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
      }
      IObject retVal = null;
      try
      {
        retVal = InternalFindObjectDeep(nOid);
      }
      catch(Exception ex)
      {
        Logger.DoLog(String.Format("VacuumToolType.FindObjectDeep(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if(retVal != null)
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
    #endregion //FindObjectDeep

    #region GetChildServerObjects
    /// <summary>
    /// Logging wrapper around InternalGetChildServerObjects that fills dictServerObjects with
    /// server objects below this one. The final log line reports the dictionary's total count,
    /// including entries that were already present.
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      // This check makes sure the finally block can read Count.
      if(dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
      }
      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch(Exception ex)
      {
        Logger.DoLog(String.Format("VacuumToolType.GetChildServerObjects(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
      }
    }
    #endregion //GetChildServerObjects

    #region GetChildSubObjects
    /// <summary>
    /// Wrapper that rejects a null list, collects non-resource, non-named sub-objects, and logs and
    /// rethrows failures.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      if(childObjects == null) throw new ArgumentNullException("childObjects");

      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch(Exception ex)
      {
        Logger.DoLog(String.Format("VacuumToolType.GetChildSubObjects(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion //GetChildSubObjects

    #region FindServerObject
    /// <summary>
    /// Logging wrapper around InternalFindServerObject, with the same logging pattern as
    /// FindObject.
    /// </summary>
    public override IObject FindServerObject(int nServerObjectId)
    {
      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
      }
      IObject retVal = null;
      try
      {
        retVal = InternalFindServerObject(nServerObjectId);
      }
      catch(Exception ex)
      {
        Logger.DoLog(String.Format("VacuumToolType.FindServerObject(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if(retVal != null)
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
    #endregion //FindServerObject

    #region IsReferencedInHierarchy
    /// <summary>
    /// Logging wrapper around InternalIsReferencedInHierarchy. It returns false unless some level
    /// of the hierarchy reports the OID.
    /// </summary>
    public override Boolean IsReferencedInHierarchy(int nOid)
    {
      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
      }
      bool retVal = false;
      try
      {
        retVal = InternalIsReferencedInHierarchy(nOid);
      }
      catch(Exception ex)
      {
        Logger.DoLog(String.Format("VacuumToolType.IsReferencedInHierarchy(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, ToString());
      }
      return retVal;
    }
    #endregion //IsReferencedInHierarchy
    #endregion //Proxy Recursive Process Functions 


    #region IUndo Members

    /// <summary>
    /// Undo and redo for the sizes. Only the first property of the operation is used. The local
    /// field and the stored value are swapped, so applying the same operation twice restores the
    /// original. For example, SizeX 70 with a stored value of 50 leaves SizeX 50 and the stored
    /// value 70. No channel call happens here.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
      UndoProperty undoProperty = operation[0];
      PropertyId eProperty =(PropertyId) undoProperty.Id;
      Object value = undoProperty.Value;
      switch(eProperty)
      {
#region Attributes
        case PropertyId.VacuumToolType_SizeX:
        {
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + value + "].", "Undo");
          
          Object valueTemp = _fieldSizeX;
          // The stored value must be a boxed double, or the cast throws.
          _fieldSizeX = (double)value;
          value = valueTemp;
        }
        break;
        case PropertyId.VacuumToolType_SizeY:
        {
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + eProperty + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + value + "].", "Undo");
          
          Object valueTemp = _fieldSizeY;
          _fieldSizeY = (double)value;
          value = valueTemp;
        }
        break;
#endregion //Attributes

        default:
          // Properties without a case here are handed to the custom undo hook, whose result
          // becomes the new stored value.
          value = OnCustomUndo(eProperty, value);
          break;
       }
       // Writing the displaced value back is what makes the next undo of this operation act as a
       // redo.
       undoProperty.Value = value;       
    }
   #endregion



    #region internalFindObject
    /// <summary>
    /// Matches this object's own OID first, then defers to the base sub-object search.
    /// </summary>
    public override IObject InternalFindObject(int nOid)
    {
      try
      {
        if(OID == nOid)
        {
          return this;
        }

      return InternalFindSubObject(nOid);
      }
      catch(Exception ex)
      {
        Logger.DoLog(String.Format("VacuumToolType.InternalFindObject(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion



    #region InternalFindObjectDeep
    /// <summary>
    /// Depth-first search. It checks this object, then the barcode, the comments and the links,
    /// each by its subtree first and then by its own OID, and finally the custom hook. The first
    /// match wins.
    /// </summary>
    public override IObject InternalFindObjectDeep(int nOid)
    {
      try
      {
        IObject retVal = null;
        if(OID == nOid)
        {
          return this ;
        }

#region Attributes

#region VerificationBarcode
      if(_fieldVerificationBarcode != null)
      {
        retVal = ((InternalIObject)_fieldVerificationBarcode).InternalFindObjectDeep(nOid);

        if(retVal != null)
        {
          return retVal;
        }
      
        if(((IObject)_fieldVerificationBarcode).OID == nOid)
        {
          return _fieldVerificationBarcode;
        }
      }      
#endregion

#region Comments
      if (_fieldComments != null)
      {
        retVal = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
        if (retVal != null)
        {
          return retVal;
        }

        if (((IObject)_fieldComments).OID == nOid)
        {
          return _fieldComments;
        }
      }
#endregion Comments

#region ExternalLinks
      if (_fieldExternalLinks != null)
      {
        retVal = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
        if (retVal != null)
        {
          return retVal;
        }

        if (((IObject)_fieldExternalLinks).OID == nOid)
        {
          return _fieldExternalLinks;
        }
      }
#endregion ExternalLinks
#endregion //Attributes


        retVal = OnInternalFindObjectDeep(nOid);
        return retVal;
      }
      catch(Exception ex)
      {
        Logger.DoLog(String.Format("VacuumToolType.InternalFindObjectDeep(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion //internalFindObjectDeep

    #region InternalFindServerObject
    /// <summary>
    /// Like the deep search, but each child is asked only through its own InternalFindServerObject,
    /// with no separate OID comparison against the child.
    /// </summary>
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      try
      {
        IObject retVal = null;
        if(OID == nServerObjectId)
        {
          return this ;
        }

#region Attributes

#region VerificationBarcode
      if(_fieldVerificationBarcode != null)
      {
        retVal = ((InternalIObject)_fieldVerificationBarcode).InternalFindServerObject(nServerObjectId);

        if(retVal != null)
        {
          return retVal;
        }
      }      
#endregion

#region Comments
      if (_fieldComments != null)
      {
        retVal = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
        if (retVal != null)
        {
          return retVal;
        }
      }
#endregion Comments

#region ExternalLinks
      if (_fieldExternalLinks != null)
      {
        retVal = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
        if (retVal != null)
        {
          return retVal;
        }
      }
#endregion ExternalLinks
#endregion //Attributes


        retVal = OnInternalFindServerObject(nServerObjectId);
        return retVal;
      }
      catch(Exception ex)
      {
        Logger.DoLog(String.Format("VacuumToolType.InternalFindServerObject(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion //InternalFindServerObject

    #region InternalGetChildServerObjects
    /// <summary>
    /// Raises the hierarchy level by one before descending, so direct children are recorded one
    /// level below the value the caller passed. For example, 0 becomes 1. Resource children are
    /// skipped, and the increment stays local, since the int is passed by value.
    /// </summary>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        nHierarchyLevel++;
#region Attributes
#region VerificationBarcode
        if(_fieldVerificationBarcode != null && !((IObject)_fieldVerificationBarcode).IsResourceObject)
        {
          ((InternalIObject)_fieldVerificationBarcode).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
#endregion

#region Comments
        if (_fieldComments != null && !((IObject)_fieldComments).IsResourceObject)
        {
          ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
#endregion Comments

#region ExternalLinks
        if (_fieldExternalLinks != null && !((IObject)_fieldExternalLinks).IsResourceObject)
        {
          ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
#endregion ExternalLinks
#endregion Attributes

        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch(Exception ex)
      {
        Logger.DoLog(String.Format("VacuumToolType.InternalGetChildServerObjects(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion //InternalGetChildServerObjects

    #region InternalGetChildSubObjects
    /// <summary>
    /// Collects sub-objects from the barcode and the two collections, skipping any child that is a
    /// resource or a named object, and then calls the custom hook.
    /// </summary>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
#region Attributes
#region VerificationBarcode
        if(_fieldVerificationBarcode != null && !((IObject)_fieldVerificationBarcode).IsResourceObject && !((IObject)_fieldVerificationBarcode).IsNamedObject)
        {
          ((InternalIObject)_fieldVerificationBarcode).InternalGetChildSubObjects(childObjects);
        }
#endregion

#region Comments
        if (_fieldComments != null && !((IObject)_fieldComments).IsResourceObject && !((IObject)_fieldComments).IsNamedObject)
        {
          ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
        }
#endregion Comments

#region ExternalLinks
        if (_fieldExternalLinks != null && !((IObject)_fieldExternalLinks).IsResourceObject && !((IObject)_fieldExternalLinks).IsNamedObject)
        {
          ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
        }
#endregion ExternalLinks
#endregion Attributes
        OnInternalGetChildSubObjects(childObjects);
      }
      catch(Exception ex)
      {
        Logger.DoLog(String.Format("VacuumToolType.InternalGetChildSubObjects(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion //InternalGetChildSubObjects

    #region InternalIsReferencedInHierarchy
    /// <summary>
    /// Returns true if the OID is this object, or is found in or equals the barcode, the comments
    /// or the links, in that order. Otherwise the custom hook decides.
    /// </summary>
    public override Boolean InternalIsReferencedInHierarchy(int nOid)
    {
      try
      {
        if(OID == nOid)
        {
          return true ;
        }

#region Attributes

#region VerificationBarcode
      if(_fieldVerificationBarcode != null)
      {
        if(((InternalIObject)_fieldVerificationBarcode).InternalIsReferencedInHierarchy(nOid))
        {
          return true;
        }

        if(((IObject)_fieldVerificationBarcode).OID == nOid)
        {
          return true;
        }
      }      
#endregion

#region Comments
      if (_fieldComments != null)
      {
        if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
        {
          return true;
        }

        if (((IObject)_fieldComments).OID == nOid)
        {
          return true;
        }
      }
#endregion Comments

#region ExternalLinks
      if (_fieldExternalLinks != null)
      {
        if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
        {
          return true;
        }

        if (((IObject)_fieldExternalLinks).OID == nOid)
        {
          return true;
        }
      }
#endregion ExternalLinks
#endregion //Attributes

        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch(Exception ex)
      {
        Logger.DoLog(String.Format("VacuumToolType.InternalIsReferencedInHierarchy(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion //InternalIsReferencedInHierarchy

  } // end of class
} // end of namespace
