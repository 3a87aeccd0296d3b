/*
 * Keeps a client-side copy of one stencil object that lives on a remote service and sends every
 * change to that service through an IStencil channel obtained from SessionManager. Constructors
 * either create a new server object (in a given folder or the session's temporary folder) or wrap
 * an existing one by OID, path or already-fetched data, and all of them end in LoadData, which
 * copies the data contract into the fields and registers the proxy in the session's object cache.
 * Writes, creates and loads share one shape: a session TransactionScope, the per-object
 * LockObject, and a retry loop driven by ReliableChannelHelper. Server notifications, undo and
 * hierarchy searches then work on the same cached fields: the frame type reference (held as a
 * Coupler and resolved lazily), the two composite sub-objects and the Comments and ExternalLinks
 * collection proxies.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using Cyretix.As.Oib.Common.Utilities;

  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Net.Sockets;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.Serialization;
  using System.ServiceModel;
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using AttributeTargets = global::System.AttributeTargets;
  using DefaultValueAttribute = global::System.ComponentModel.DefaultValueAttribute;
  using ExpandableObjectConverter = global::System.ComponentModel.ExpandableObjectConverter;
  using TypeConverterAttribute = global::System.ComponentModel.TypeConverterAttribute;
  using CompilerResults = global::System.CodeDom.Compiler.CompilerResults;
  using DebuggerNonUserCodeAttribute = global::System.Diagnostics.DebuggerNonUserCodeAttribute;

  using IObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject;


  /// <summary>
  /// A Stencil class.
  /// </summary>
  /// <remarks> This object is a proxy object that is auto-generated from the proxy.tt template file.</remarks>
  [SerializableAttribute]
  [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
  public sealed class Stencil : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    /// <summary>
    /// Resolved frame type instance, filled on demand from the OID held in _fieldFrameTypeId;
    /// LoadData sets it back to null, so null here does not mean that no frame type is assigned.
    /// </summary>
    private PrinterStencilFrameType _fieldFrameType;
    /// <summary>
    /// Composite sub-object of this stencil; LoadData reloads the existing instance in place when
    /// OID and object type still match, so references that callers already hold stay valid.
    /// </summary>
    private StencilImageDefinition _fieldImageDefinition;
    private bool _fieldDefaultStencil;
    private bool _fieldPossibleImageOrientation180;
    /// <summary>
    /// Second composite sub-object, kept in step with the server the same way as
    /// _fieldImageDefinition and set to null by a matching delete notification.
    /// </summary>
    private PrinterBarcodePlacement _fieldCameraBarcodeReading;
    /// <summary>
    /// Created on the first LoadData and only reconciled afterwards, never replaced, so the change
    /// handlers wired to it are attached exactly once.
    /// </summary>
    private DictionaryProxy<int, string> _fieldComments;
    /// <summary>
    /// Same life cycle as _fieldComments: created once in LoadData, then synced in place on every
    /// later load.
    /// </summary>
    private ListProxy<ExternalLink> _fieldExternalLinks;

    #region Constructors/Destructors

    #region Obsolete Constructors

    ///<summary>
    ///This constructor only works when connecting to one SPI adapter. Please use Stencil(ProxyArch.Session session) if you are connecting to more than one adapter.
    ///</summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Stencil(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Stencil()
      : base()
    {
      // Every creating constructor has this shape: a log context, a session transaction, the
      // object lock and a retry loop. The counter is never incremented in this method; only
      // ForceCheckAlive and HandleCommunicationError receive it by ref and can advance it. The
      // loop therefore ends on the successful break, on a rethrown exception, or once the counter
      // reaches MaxNumberOfRetryAttempts.
      using (new Log4NetRuntimeContextScope("Stencil()"))
      {
        // The using block disposes the scope whether or not Commit was reached, so an exception
        // escaping the loop leaves the transaction uncommitted.
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          int numberOfRetries = 0;
          // The lock is held across all retries, so no other thread can run a locked member of
          // this proxy until creation has finished or failed.
          lock (LockObject)
          {
            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // While the session is flagged as not alive and not initializing, this pass only
                // checks the connection and creates nothing; the create is tried again on the next
                // pass.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                else
                {
		              // Without a folder argument the new object is placed in the session's
		              // temporary folder for the Stencil server type, looked up again on each
		              // attempt.
		              long oidOfTempFolder = SessionInstance.GetTempFolder(ObjectServerType.Stencil).OID_Long;
		              // The create call returns the new object's data contract, which LoadData
		              // copies into the fields and registers in the object cache under its OID.
		              LoadData(GetChannel().CreateFromFolder_Long(oidOfTempFolder));
		              // A completed round trip marks the service alive again, so later calls skip
		              // the alive check.
		              SessionInstance.IsServiceAlive = true;
		              break;
                }
              }
              catch (CommunicationException e)
              {
                // Communication and socket failures are not thrown; they go to the shared helper
                // together with the counter, and the loop tries again while attempts remain.
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (SocketException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (Exception e)
              {
                // Any other exception is logged under this constructor's signature and rethrown,
                // which also skips tran.Commit.
                Logger.DoLog("Stencil(): Got exception!", Logger.LogLevel.Error, e);
                throw;
              }
            }
          }
					// Reached only after the loop has ended without an escaping exception.
					tran.Commit();
        }
      }
    }

    ///<summary>
    ///This constructor only works when connecting to one SPI adapter. Please use Stencil(ProxyArch.Session session) if you are connecting to more than one adapter.
    ///</summary>
    ///<param name="folder">Constructor form: Stencil(ProxyBiz.Folder folder) - The folder where to create the object</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StencilProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Stencil(Folder folder)
      : base()
    {
      // Same steps as the parameterless constructor, but the object is created directly in the
      // given folder. folder must not be null: folder.OID_Long is read inside the try, so a
      // NullReferenceException would fall to the general catch, be logged and be rethrown.
      using (new Log4NetRuntimeContextScope("Stencil(ProxyBiz.Folder folder)"))
      {
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          int numberOfRetries = 0;
          lock (LockObject)
          {
            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                else
                {
                  // Creation targets the caller's folder by its OID instead of the temporary
                  // folder.
                  LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
				          SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (SocketException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("Stencil(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                throw;
              }
            }
          }
					tran.Commit();
        }
      }
    }
    ///<summary>
    ///This constructor only works when connecting to one SPI adapter. Please use Stencil(ProxyArch.Session session) if you are connecting to more than one adapter.
    ///</summary>
    ///<param name="strName">Name to be used</param>
    ///<param name="strUserText">User text to be used</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Stencil(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Stencil(string strName, string strUserText)
      : base()
    {
      // Creates the object in the session's temporary folder and sends the name and user text with
      // the same create call, so both are set on the server in one round trip.
      using (new Log4NetRuntimeContextScope("Stencil(string strName,string strUserText)"))
      {
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          int numberOfRetries = 0;
          lock (LockObject)
          {
            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                else
                {
		              long oidOfTempFolder = SessionInstance.GetTempFolder(ObjectServerType.Stencil).OID_Long;
                  // The OID of the temporary folder comes first, followed by name and user text in
                  // the same order as the constructor parameters.
                  LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oidOfTempFolder, strName, strUserText));
				          SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (SocketException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("Stencil(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                throw;
              }
            }
          }
					tran.Commit();
        }
      }
    }
    ///<summary>
    ///This constructor only works when connecting to one SPI adapter. Please use Stencil(ProxyArch.Session session) if you are connecting to more than one adapter.
    ///</summary>
    ///<param name="folder">Creates the object in this folder</param>
    ///<param name="strName">Name to be used</param>
    ///<param name="strUserText">User text to be used</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Stencil(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Stencil(Folder folder, string strName, string strUserText)
      : base()
    {
      // Combines an explicit target folder with name and user text in a single create call.
      using (new Log4NetRuntimeContextScope("Stencil(ProxyBiz.Folder folder,string strName,string strUserText)"))
      {
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          int numberOfRetries = 0;
          lock (LockObject)
          {
            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                else
                {
                  LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
				          SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (SocketException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("Stencil(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                throw;
              }
            }
          }
					tran.Commit();
        }
      }
    }
    ///<summary>
    ///This constructor only works when connecting to one SPI adapter. Please use Stencil(ProxyArch.Session session) if you are connecting to more than one adapter.
    ///</summary>
    ///<param name="folder">Creates the object in this folder</param>
    ///<param name="strName">Name to be used</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Stencil(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Stencil(Folder folder, string strName)
      : base()
    {
      // Sends only folder and name; the user text is left to whatever the server assigns on
      // create.
      using (new Log4NetRuntimeContextScope("Stencil(ProxyBiz.Folder folder,string strName)"))
      {
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          int numberOfRetries = 0;
          lock (LockObject)
          {
            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                else
                {
                  LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
		              SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (SocketException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("Stencil(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                throw;
              }
            }
          }
					tran.Commit();
        }
      }
    }

    #endregion

    #region Direct Constructors

    ///<summary>
    ///Constructor
    ///</summary>
    ///<param name="session">Constructor form: Stencil(ProxyArch.Session session)</param>
    public Stencil(Session session)
      : base(session)
    {
      // The session-taking constructors hand the session to the base before the body runs, because
      // every later step reads SessionInstance for retries, alive state, the temporary folder and
      // the channel.
      using (new Log4NetRuntimeContextScope("Stencil(ProxyArch.Session session)"))
      {
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          int numberOfRetries = 0;
          lock (LockObject)
          {
            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                else
                {
		              // Looks up the temporary folder of the session passed in, so objects created
		              // for different sessions do not share a folder.
		              long oidOfTempFolder = SessionInstance.GetTempFolder(ObjectServerType.Stencil).OID_Long;
		              LoadData(GetChannel().CreateFromFolder_Long(oidOfTempFolder));
		              SessionInstance.IsServiceAlive = true;
		              break;
                }
              }
              catch (CommunicationException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (SocketException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("Stencil(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                throw;
              }
            }
          }
					tran.Commit();
        }
      }
    }

    ///<summary>
    ///Constructor
    ///</summary>
    ///<param name="folder">Constructor form: Stencil(ProxyBiz.Folder folder, ProxyArch.Session session) - The folder where to create the object</param>
    ///<param name="session">The Sipp.Session object</param>
    public Stencil(Folder folder, Session session)
      : base(session)
    {
      // Same as the Folder constructor but bound to the given session; folder must belong to a
      // folder the server of that session knows by OID.
      using (new Log4NetRuntimeContextScope("Stencil(ProxyBiz.Folder folder, ProxyArch.Session session)"))
      {
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          int numberOfRetries = 0;
          lock (LockObject)
          {
            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                else
                {
                  LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
		              SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (SocketException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("Stencil(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                throw;
              }
            }
          }
					tran.Commit();
        }
      }
    }
    ///<summary>
    ///Constructor
    ///</summary>
    ///<param name="strName">Constructor form: Stencil(string strName,string strUserText, ProxyArch.Session session). Name to be used</param>
    ///<param name="strUserText">User text to be used</param>
    ///<param name="session">Session object</param>
    public Stencil(string strName, string strUserText, Session session)
      : base(session)
    {
      // Session-bound form of the name and user-text constructor, creating in that session's
      // temporary folder.
      using (new Log4NetRuntimeContextScope("Stencil(string strName,string strUserText, ProxyArch.Session session)"))
      {
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          int numberOfRetries = 0;
          lock (LockObject)
          {
            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                else
                {
		              long oidOfTempFolder = SessionInstance.GetTempFolder(ObjectServerType.Stencil).OID_Long;
                  LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oidOfTempFolder, strName, strUserText));
				          SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (SocketException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("Stencil(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                throw;
              }
            }
          }
					tran.Commit();
        }
      }
    }
    ///<summary>
    ///Constructor
    ///</summary>
    ///<param name="folder">Constructor form: Stencil(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)</param>
    ///<param name="strName">Name to be used</param>
    ///<param name="strUserText">User text to be used</param>
    ///<param name="session">Session object</param>
    public Stencil(Folder folder, string strName, string strUserText, Session session)
      : base(session)
    {
      // Session-bound form that creates in the given folder with name and user text.
      using (new Log4NetRuntimeContextScope("Stencil(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
      {
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          int numberOfRetries = 0;
          lock (LockObject)
          {
            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                else
                {
                  LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
				          SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (SocketException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("Stencil(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                throw;
              }
            }
          }
					tran.Commit();
        }
      }
    }
    ///<summary>
    ///Constructor
    ///</summary>
    ///<param name="folder">Constructor form: Stencil(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)</param>
    ///<param name="strName">Name to be used</param>
    ///<param name="session">The Sipp.Session object</param>
    public Stencil(Folder folder, string strName, Session session)
      : base(session)
    {
      // Session-bound form that creates in the given folder with a name only.
      using (new Log4NetRuntimeContextScope("Stencil(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
      {
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          int numberOfRetries = 0;
          lock (LockObject)
          {
            while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                else
                {
                  LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
		              SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (SocketException e)
              {
                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
              }
              catch (Exception e)
              {
                Logger.DoLog("Stencil(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                throw;
              }
            }
          }
					tran.Commit();
        }
      }
    }
    /// <summary>
    /// Wraps an existing server object by OID; there is no transaction because nothing is created,
    /// and Load runs its own retry loop.
    /// </summary>
    internal Stencil(long nOid, Session session)
      : base(session)
    {
      Load(nOid);
    }

    /// <summary>
    /// Wraps an existing server object found by path instead of by OID.
    /// </summary>
    internal Stencil(string strPath, Session session)
      : base(session)
    {
      Load(strPath);
    }

    /// <summary>
    /// Builds the proxy from data that has already been fetched, with no server call; LoadObjects
    /// uses this for each item from a batch load.
    /// </summary>
    internal Stencil(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil data, Session session)
      : base(session)
    {
      LoadData(data);
    }
    internal Stencil(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
      : base(session)
    {
      // The explicit cast throws InvalidCastException if the data is any other NamedObjectBase
      // type, before LoadData runs.
      LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil) data);
    }

    #endregion

    #endregion

    #region Public Methods
    /// <summary>
    /// Batch load that answers as much as possible from the session cache and fetches only the rest
    /// in one LoadMultiple call. Example: ids [5, 7, 9] with 7 cached gives result {7}, the list
    /// shrinks to [5, 9], and if the server returns data for 5 and null for 9, the result is {7,
    /// 5}.
    /// </summary>
    internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
    {
      // The capacity is the requested count, the largest the result can reach.
      Dictionary<long, NamedObjectBase> result = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
      Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil> dataCollection = null;

      int numberOfRetries = 0;
      foreach (long oid in idsOfObjects)
      {
        // The as-cast means a cached object of another type under the same OID is treated as not
        // cached and fetched again.
        Stencil obj = session.ObjectCache.GetServerObject(oid) as Stencil;
        // Dictionary.Add throws ArgumentException if the same cached OID appears twice in
        // idsOfObjects.
        if (obj != null) result.Add(oid, obj);
      }
      foreach (KeyValuePair<long, NamedObjectBase> objectItem in result)
      {
        // Removes the cached ids from the caller's list itself, so the caller sees the list
        // reduced to the ids that had to be fetched.
        idsOfObjects.Remove(objectItem.Key);
      }
      // When everything came from the cache, no channel is opened at all.
      if (idsOfObjects.Count == 0) return result;
      // Same retry rules as the constructors, but on the session passed in, with no lock and no
      // transaction, since a static method has no instance lock.
      while (numberOfRetries < session.MaxNumberOfRetryAttempts)
      {
        try
        {
          if (!session.IsServiceAlive && !session.IsInitializing)
					  ReliableChannelHelper.ForceCheckAlive(session, ref numberOfRetries);
          else
          {
			      // The channel is obtained here directly from SessionManager because the instance
			      // method GetChannel is not available in a static context.
			      dataCollection = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStencil>("IStencil", session).LoadMultiple(idsOfObjects);
		        session.IsServiceAlive = true;
            break;
          }
        }
        catch (CommunicationException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, session);
        }
        catch (SocketException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, session);
        }
        catch (Exception e)
        {
          Logger.DoLog("Stencil.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
      }
      // dataCollection is still null if all attempts were used up; then only the cached proxies
      // are returned.
      if (dataCollection != null)
      {
        foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil> dataItem in dataCollection)
        {
          // Ids for which the server sent null are left out of the result rather than mapped to
          // null.
          if (dataItem.Value != null)
          {
            // The new proxy registers itself in the object cache through LoadData, so a later call
            // finds it in the first pass.
            Stencil obj = new Stencil(dataItem.Value, session);
            result.Add(dataItem.Key, obj);
          }
        }
      }
      return result;
    }
    /// <summary>
    /// Loads an existing object by OID into this proxy with the usual retry loop; unlike the
    /// creating constructors it opens no transaction and no log context.
    /// </summary>
    private void Load(long nOid)
    {
      int numberOfRetries = 0;

      lock (LockObject)
      {
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
						  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            else
            {
		          // LoadNi_Long returns the full data contract for the OID, which LoadData then
		          // applies.
		          LoadData(GetChannel().LoadNi_Long(nOid));
		          SessionInstance.IsServiceAlive = true;
		          break;
            }
          }
          catch (CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
          }
          catch (SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("Stencil.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Same as Load(long) but locates the object by path through LoadNi.
    /// </summary>
    private void Load(string strPath)
    {
      int numberOfRetries = 0;

      lock (LockObject)
      {
        while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
						  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
            else
            {
		          LoadData(GetChannel().LoadNi(strPath));
		          SessionInstance.IsServiceAlive = true;
		          break;
            }
          }
          catch (CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
          }
          catch (SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("Stencil.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Entry point used from the base class; data of any other contract type is ignored silently
    /// rather than raising an error.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil typedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil;
      if (typedData != null) LoadData(typedData);
    }

    /// <summary>
    /// Applies a data contract to this proxy under the object lock: scalars are overwritten,
    /// references and composites are reused or recreated, and the two collections are created once
    /// and later reconciled. The constructors, Reload, ReloadInitialize and LoadDataFromBase all
    /// end here.
    /// </summary>
    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil data)
    {
      lock (LockObject)
      {
      	Logger.DoLog("Loading Stencil with OID: {0}", data.OID_Long);
        // A resource object that is already loaded keeps its first state; later loads for it
        // return at once without touching any field.
        if (IsLoaded && IsResourceObject) return;
		    // IsLoaded stays false for the whole load and becomes true only on the last line, so
		    // an exception part way through leaves the proxy marked as not loaded.
		    IsLoaded = false;
        // A negative OID is looked up in the session's map and replaced before use. Example: data
        // with OID -3 and MapOids {-3 → 1200} is rewritten to 1200, so SetOid and the cache key
        // both use 1200. This changes the incoming data object itself.
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        // The OID has to be set before the cache registration below, which keys on OID_Long.
        SetOid(data.OID_Long);
        base.LoadData(data);

        // Registers this instance as the cached proxy for its OID, which is what LoadObjects and
        // the create notifications later find.
        SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

        _fieldLastUpdateInDoraVersion = data.LastUpdateInDoraVersion;
        _fieldDefaultStencil = data.DefaultStencil;
        _fieldPossibleImageOrientation0 = data.PossibleImageOrientation0;
        _fieldPossibleImageOrientation180 = data.PossibleImageOrientation180;
        // Only the OID of the frame type is stored here; the matching object is created lazily by
        // the FrameType getter or the hierarchy searches.
        _fieldFrameTypeId.SetOID(data.FrameType_Long, SessionInstance);
        // Dropping the resolved instance forces it to be looked up again from the new OID, so a
        // frame type changed on the server is not hidden by an old instance.
        _fieldFrameType = null;
        if (data.ImageDefinition != null)
        {
          // Reloads the existing instance only when both OID and object type match; a change of
          // either creates or fetches a different instance through ObjectInstanceHelper with this
          // stencil as parent.
          if (_fieldImageDefinition != null &&
              _fieldImageDefinition.OID_Long == data.ImageDefinition.OID_Long &&
              (int)_fieldImageDefinition.ObjectType == data.ImageDefinition.ObjectType_Int)
            _fieldImageDefinition.LoadData(data.ImageDefinition);
          else
            _fieldImageDefinition = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StencilImageDefinition, StencilImageDefinition>(SessionInstance, data.ImageDefinition, (IObject) this, AssociationId.Stencil_m_spImageDefinition, false);
        }
        else
        {
          // No composite in the data means the local reference is dropped as well.
          _fieldImageDefinition = null;
        }
        if (data.CameraBarcodeReading != null)
        {
          // Same reuse rule as the image definition, under the CameraBarcodeReading association.
          if (_fieldCameraBarcodeReading != null &&
              _fieldCameraBarcodeReading.OID_Long == data.CameraBarcodeReading.OID_Long &&
              (int)_fieldCameraBarcodeReading.ObjectType == data.CameraBarcodeReading.ObjectType_Int)
            _fieldCameraBarcodeReading.LoadData(data.CameraBarcodeReading);
          else
            _fieldCameraBarcodeReading = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterBarcodePlacement, PrinterBarcodePlacement>(SessionInstance, data.CameraBarcodeReading, (IObject) this, AssociationId.Stencil_m_spCameraBarcodeReading, false);
        }
        else
        {
          _fieldCameraBarcodeReading = null;
        }
        // First load: the comment dictionary proxy does not exist yet, so it is built and filled
        // from the data.
        if (_fieldComments == null)
        {
          // A one-element list holding false is passed to the proxy constructor as given.
          List<bool> isLocal = new List<bool>();
          isLocal.Add(false);
          // A resource object gets a proxy without an association id and without change handlers,
          // so edits to its comments are not sent to the server.
          if (IsResourceObject) _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, isLocal);
          else
          {
            // For other objects the proxy is bound to the Comments association, and its add,
            // remove and clear events are routed to handlers that make the matching server call.
            _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Stencil_m_spComments, false, isLocal);
            this._fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
            this._fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
            this._fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
          }
          // Each incoming entry maps a key to a pair of record id and text.
          if (data.Comments_CR_Long != null)
          {
            foreach (KeyValuePair<int, KeyValuePair<long, string>> pair in data.Comments_CR_Long)
            {
              // AddInternal takes the key, the text and the record id, and raises none of the
              // change handlers, so loading data causes no server calls.
              this._fieldComments.AddInternal(pair.Key, pair.Value.Value, pair.Value.Key);
            }
          }
        }
        else
        {
          if (data.Comments_CR_Long != null)
          {
            // Later loads reconcile in place: the helper picks the keys to drop, and the loop
            // below adds or replaces the entries that differ.
            List<int> removelist = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref this._fieldComments, data.Comments_CR_Long);
            foreach (KeyValuePair<int, KeyValuePair<long, string>> pair in data.Comments_CR_Long)
            {
              // An entry counts as unchanged only when both key and record id match. Example:
              // local 2 → (r11, "b") against incoming 2 → (r12, "c") is replaced.
              if (!this._fieldComments.ContainsCollectionRecord(pair.Key, pair.Value.Key))
              {
                if (this._fieldComments.ContainsKey(pair.Key))
                {
                  // A key that is present with a different record is removed and taken off
                  // removelist, so the final pass does not remove the entry that was just added.
                  this._fieldComments.RemoveInternal(pair.Key);
                  removelist.Remove(pair.Key);
                }
                this._fieldComments.AddInternal(pair.Key, pair.Value.Value, pair.Value.Key);
              }
            }
            // Drops the remaining keys that the helper picked for removal.
            foreach (int removeKey in removelist)
            {
              this._fieldComments.RemoveInternal(removeKey);
            }
          }
          else
          {
            // A null collection in the data clears the local comments without server calls.
            this._fieldComments.ClearInternal();
          }
        }
        if (_fieldExternalLinks == null)
        {
          // As with comments, a resource object gets a list proxy with no association and no
          // handlers.
          if (IsResourceObject) _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
          else
          {
            // The list proxy is bound to the ExternalLinks association, and its five change events
            // are wired to handlers that mirror each operation on the server.
            _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Stencil_m_spExternalLinks, false, false);
            this._fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
            this._fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
            this._fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
            this._fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
            this._fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
          }
          if (data.ExternalLinks != null)
          {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink arrayItem in (data.ExternalLinks))
            {
              // The parent passed here is the list proxy, not the stencil, unlike the composite
              // sub-objects above.
              ExternalLink item = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, arrayItem, (IObject) _fieldExternalLinks, AssociationId.Stencil_m_spExternalLinks, false);
              // AddInternal adds without raising ListAdding, so no server call is made while
              // loading.
              _fieldExternalLinks.AddInternal(item, -1);
            }
          }
        }
        else
        {
          if (data.ExternalLinks != null)
          {
            // Later loads match existing link objects by position: the helper returns a map from
            // incoming index to a local instance that can be reused.
            Dictionary<long, ExternalLink> indexesAndObjs = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);
            // Built in incoming order, so after the sync the local list has exactly the server's
            // order and length.
            List<ExternalLink> syncedList = new List<ExternalLink>(data.ExternalLinks.Count);
            int index = 0;
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink arrayItem in (data.ExternalLinks))
            {
              ExternalLink item = null;
              if (indexesAndObjs.ContainsKey(index))
              {
                // A matched instance is updated in place, keeping references held elsewhere valid.
                item = indexesAndObjs[index];
                item.LoadData(arrayItem);
              }
              else
              {
                // Positions without a match get an instance from ObjectInstanceHelper, again with
                // the list proxy as parent.
                item = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, arrayItem, (IObject) _fieldExternalLinks, AssociationId.Stencil_m_spExternalLinks, false);
              }
              syncedList.Add(item);
              index++;
            }
            // Replaces the list contents with syncedList in one internal step, without firing the
            // change handlers.
            this._fieldExternalLinks.SyncInternal(syncedList);
          }
          else
          {
            // A null list in the data clears the local links without server calls.
            this._fieldExternalLinks.ClearInternal();
          }
        }

        // Set after the fields are filled; OnLoadDataComplete then runs with the proxy fully
        // populated but still marked as not loaded.
        UpdateObjectType(ObjectType.Stencil);

        OnLoadDataComplete(data);

        IsLoaded = true;
      }
    }

    /// <summary>
    /// Reloads from the server by the current OID without the alive check and without the retry
    /// loop; any exception, communication errors included, is logged and rethrown.
    /// </summary>
    internal override void ReloadInitialize()
    {
      try
      {
        lock (LockObject)
        {
          Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil data;
          data = GetChannel().LoadNi_Long(OID_Long);
          LoadData(data);
          SessionInstance.IsServiceAlive = true;
        }
      }
      catch (Exception e)
      {
        Logger.DoLog("Stencil.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    ///<summary>
    ///Reloads data from PDB into a Stencil proxy.
    ///</summary>
    public override void Reload()
    {
      // Public reload: fetches the current server state by OID under the object lock with the
      // usual retry loop and applies it through LoadData. For a resource object that is already
      // loaded, LoadData returns early, so the fields do not change.
      using (new Log4NetRuntimeContextScope("Reload"))
      {
        int numberOfRetries = 0;

        lock (LockObject)
        {
          while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
				        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
              else
              {
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Stencil data;
                // Uses the OID this proxy already holds, so the object must have been loaded or
                // created before.
                data = GetChannel().LoadNi_Long(OID_Long);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("Stencil.Reload(): Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
        }
      }
    }

    #region OnCollectionChanged

    /// <summary>
    /// Handler for the comment proxy's add event. It writes the entry on the server in its own
    /// transaction and returns the id the server reports for the new record.
    /// </summary>
    private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
      {
        long nOid = -1;
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            // The boxed key and value are cast to int and string; any other runtime types throw
            // InvalidCastException before the call.
            nOid = GetChannel().CommentsAdd2_Long(OID_Long, (int) args.Key, (string) args.Value);
          }
					tran.Commit();
        }
        // Only this handler returns a server id; the other collection handlers always return -1.
        return nOid;
      }
    }
    /// <summary>
    /// Removes the entry by key on the server, in its own committed transaction.
    /// </summary>
    private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
      {
        long nOid = -1;
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().CommentsRemove_Long(OID_Long, (int) args.Key);
          }
					tran.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// Clears all comments of this stencil on the server, keyed by the stencil's OID.
    /// </summary>
    private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
      {
        long nOid = -1;
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().CommentsClear_Long(OID_Long);
          }
					tran.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// Sends the added link to the server by its OID in its own transaction.
    /// </summary>
    private long OnExternalLinksAdding(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
      {
        long nOid = -1;
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          // Checked before any server call, so a link bound to a different session is rejected
          // before the lock is taken.
          ValidateObjectSessionInstances(args.Item);
          lock (LockObject)
          {
            GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink) args.Item).OID_Long);
          }
					tran.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// The server is told which link to remove by its current position in ExternalLinks, not by its
    /// OID.
    /// </summary>
    private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
      {
        long nOid = -1;
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().ExternalLinksRemove_Long(OID_Long, (ExternalLinks.IndexOf((ExternalLink) args.Item)));
          }
					tran.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// Clears every link of this stencil on the server in one call.
    /// </summary>
    private long OnExternalLinksClearing(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
      {
        long nOid = -1;
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().ExternalLinksClear_Long(OID_Long);
          }
					tran.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// Value1 and Value2 from the event args are passed on unchanged as the two positions to swap.
    /// </summary>
    private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
      {
        long nOid = -1;
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
          }
					tran.Commit();
        }
        return nOid;
      }
    }

    /// <summary>
    /// Value1 and Value2 are passed on unchanged as the source and target of the move.
    /// </summary>
    private long OnExternalLinksMoving(object sender, ListChangeArgs args)
    {
      using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
      {
        long nOid = -1;
        using (TransactionScope tran = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
          }
					tran.Commit();
        }
        return nOid;
      }
    }

    #endregion

    #endregion

    #region Properties/Attributes

    #region Application Layer Attributes

    /// <summary>
    /// String property held on the server; reads come from the local field, and writes go to the
    /// server first.
    /// </summary>
    [RangeValue(255)]
    [DefaultValue("")]
    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public String LastUpdateInDoraVersion
    {
      get
      {
        return this._fieldLastUpdateInDoraVersion;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_string LastUpdateInDoraVersion"))
        {
          // An unchanged value returns before any transaction or server call; the comparison calls
          // Equals on the stored string, so the field is expected to be non-null.
          if (_fieldLastUpdateInDoraVersion.Equals(value)) return;
          using (TransactionScope tran = new TransactionScope(SessionInstance))
          {
            int numberOfRetries = 0;
            lock (LockObject)
            {
              while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                  else
                  {
                    // The server write comes first; if it throws, neither the rollback record nor
                    // the local field has changed yet.
                    GetChannel().set_LastUpdateInDoraVersion_Long(OID_Long, value);
					// The old value is passed to RollbackManager before it is overwritten, so undo
					// can restore it.
					RollbackManager.Set(_fieldLastUpdateInDoraVersion, PropertyId.Stencil_LastUpdateInDoraVersion, this);
                    _fieldLastUpdateInDoraVersion =  value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException e)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
                }
                catch (SocketException e)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
                }
                catch (Exception e)
                {
                  Logger.DoLog("Stencil:string LastUpdateInDoraVersion: Got exception!", Logger.LogLevel.Error, e);
                  throw;
                }
              }
            }
						tran.Commit();
          }
        }
      }
    }

    #endregion



    #region Network Layer Attributes

    ///<summary>
    ///Type of frame to be used for this stencil.
    ///</summary>
    [Documentation("")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [DefaultValue(null)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Coupler)]
    public PrinterStencilFrameType FrameType
    {
      // Resolves the frame type lazily from the coupler on the first read after a load, then
      // returns the cached instance until the next LoadData or setter call.
      get
      {
        using (new Log4NetRuntimeContextScope("get_ProxyBiz.PrinterStencilFrameType FrameType"))
        {
          try
          {
            // A coupler that is not loaded means no frame type is assigned, and null is returned.
            if (_fieldFrameType == null && _fieldFrameTypeId.IsLoaded)
            {
              _fieldFrameType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterStencilFrameType>(SessionInstance,_fieldFrameTypeId);
            }
            return _fieldFrameType;
          }
          catch (Exception e)
          {
            Logger.DoLog("Stencil:ProxyBiz.PrinterStencilFrameType FrameType: Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
        }
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_ProxyBiz.PrinterStencilFrameType FrameType"))
        {
          // Returns early when the new value equals the resolved instance, or when clearing a
          // frame type that is not set. If the instance has not been resolved yet, any non-null
          // value goes to the server.
          if ((_fieldFrameType != null && _fieldFrameType.Equals(value)) ||
              (!_fieldFrameTypeId.IsLoaded && value == null))
          {
            return;
          }
          // The new frame type must belong to this proxy's session; this is checked before any
          // server call.
          ValidateObjectSessionInstances(value);
          using (TransactionScope tran = new TransactionScope(SessionInstance))
          {
            int numberOfRetries = 0;
            lock (LockObject)
            {
              while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                  else
                  {
                    if (value != null)
                    {
                      // Assigning sends the referenced object's OID, then updates the coupler,
                      // records the old instance for rollback and stores the new one, in that
                      // order.
                      GetChannel().set_FrameTypeRef_Long(OID_Long, ((long?)value.OID_Long));
                      _fieldFrameTypeId.SetOID(value.OID_Long, SessionInstance);
                      RollbackManager.Set(_fieldFrameType, PropertyId.Stencil_FrameTypeRef, this);
                      _fieldFrameType = value;
                    }
                    else
                    {
                      // Clearing goes through set_FrameType_Long with a null OID and resets the
                      // coupler to 0.
                      GetChannel().set_FrameType_Long(OID_Long, (long?)null);
                      _fieldFrameTypeId.SetOID(0, SessionInstance);
                      RollbackManager.Set(_fieldFrameType, PropertyId.Stencil_FrameTypeRef, this);
                      _fieldFrameType = null;
                    }
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException e)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
                }
                catch (SocketException e)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
                }
                catch (Exception e)
                {
                  Logger.DoLog("Stencil:ProxyBiz.PrinterStencilFrameType FrameType: Got exception!", Logger.LogLevel.Error, e);
                  throw;
                }
              }
            }
						tran.Commit();
          }
        }
      }
    }

    ///<summary>
    ///The ImageDescription.
    ///</summary>
    [Documentation("")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    public StencilImageDefinition ImageDefinition
    {
      // Read-only: the instance is replaced only by LoadData or by the create and delete
      // notifications, not by callers.
      get
      {
        return this._fieldImageDefinition;
      }
    }

    ///<summary>
    ///Default stencil.
    ///</summary>
    [DefaultValue(false)]
    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Boolean DefaultStencil
    {
      get
      {
        return this._fieldDefaultStencil;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_bool DefaultStencil"))
        {
          // Same write-through order as the other primitive setters: server call, rollback record
          // with the old value, then the local field.
          if (_fieldDefaultStencil.Equals(value)) return;
          using (TransactionScope tran = new TransactionScope(SessionInstance))
          {
            int numberOfRetries = 0;
            lock (LockObject)
            {
              while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                  else
                  {
                    GetChannel().set_DefaultStencil_Long(OID_Long, value);
                    RollbackManager.Set(_fieldDefaultStencil, PropertyId.Stencil_DefaultStencil, this);
                    _fieldDefaultStencil = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException e)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
                }
                catch (SocketException e)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
                }
                catch (Exception e)
                {
                  Logger.DoLog("Stencil:bool DefaultStencil: Got exception!", Logger.LogLevel.Error, e);
                  throw;
                }
              }
            }
						tran.Commit();
          }
        }
      }
    }

    ///<summary>
    ///Specifies if orientation 0 of the image is allowed.
    ///</summary>
    [DefaultValue(true)]
    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Boolean PossibleImageOrientation0
    {
      get
      {
        return this._fieldPossibleImageOrientation0;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_bool PossibleImageOrientation0"))
        {
          // Default is true, unlike the other flags, which matches the field initializer.
          if (_fieldPossibleImageOrientation0.Equals(value)) return;
          using (TransactionScope tran = new TransactionScope(SessionInstance))
          {
            int numberOfRetries = 0;
            lock (LockObject)
            {
              while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                  else
                  {
                    GetChannel().set_PossibleImageOrientation0_Long(OID_Long, value);
                    RollbackManager.Set(_fieldPossibleImageOrientation0, PropertyId.Stencil_PossibleImageOrientation0, this);
                    _fieldPossibleImageOrientation0 = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException e)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
                }
                catch (SocketException e)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
                }
                catch (Exception e)
                {
                  Logger.DoLog("Stencil:bool PossibleImageOrientation0: Got exception!", Logger.LogLevel.Error, e);
                  throw;
                }
              }
            }
						tran.Commit();
          }
        }
      }
    }
    ///<summary>
    ///Specifies if orientavtion 180 of the image is allowed.
    ///</summary>
    [DefaultValue(false)]
    [Documentation("")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public Boolean PossibleImageOrientation180
    {
      get
      {
        return this._fieldPossibleImageOrientation180;
      }
      set
      {
        using (new Log4NetRuntimeContextScope("set_bool PossibleImageOrientation180"))
        {
          // No-change check, then server write, rollback record and local update, as in
          // DefaultStencil.
          if (_fieldPossibleImageOrientation180.Equals(value)) return;
          using (TransactionScope tran = new TransactionScope(SessionInstance))
          {
            int numberOfRetries = 0;
            lock (LockObject)
            {
              while (numberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetries);
                  else
                  {
                    GetChannel().set_PossibleImageOrientation180_Long(OID_Long, value);
                    RollbackManager.Set(_fieldPossibleImageOrientation180, PropertyId.Stencil_PossibleImageOrientation180, this);
                    _fieldPossibleImageOrientation180 = value;
                    SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException e)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
                }
                catch (SocketException e)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref numberOfRetries, e, SessionInstance);
                }
                catch (Exception e)
                {
                  Logger.DoLog("Stencil:bool PossibleImageOrientation180: Got exception!", Logger.LogLevel.Error, e);
                  throw;
                }
              }
            }
						tran.Commit();
          }
        }
      }
    }
    ///<summary>
    ///Defines if and how PCBs shall be scanned by the camera for barcodes (code reading) after dispensing.
    ///</summary>
    [Documentation("")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    public PrinterBarcodePlacement CameraBarcodeReading
    {
      // Read-only composite, replaced only through LoadData and notifications.
      get
      {
        return this._fieldCameraBarcodeReading;
      }
    }

    ///<summary>
    ///Comments
    ///</summary>
    [Documentation("Comments")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
    [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
    [PropertyStereoType(PropertyType.Collection)]
    public DictionaryProxy<int, string> Comments
    {
      // Returns the live dictionary proxy; edits through it trigger the handlers above unless this
      // is a resource object. It stays null until the first LoadData.
      get
      {
        return this._fieldComments;
      }
    }
    ///<summary>
    ///Collection which contains references to external documents.
    ///</summary>
    [Documentation("Collection which contains references to external documents.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
    [PropertyStereoType(PropertyType.Collection)]
    public ListProxy<ExternalLink> ExternalLinks
    {
      // Returns the live list proxy; add, remove, clear, swap and move are mirrored to the server
      // through the handlers above.
      get
      {
        return this._fieldExternalLinks;
      }
    }

    #endregion

    #endregion

    /// <summary>
    /// A channel is requested from SessionManager on every call, keyed by the service name and this
    /// proxy's session.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStencil GetChannel()
    {
      return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStencil>("IStencil", SessionInstance);
    }

    /// <summary>
    /// Exposes the raw service channel to callers that work with the IProxy interface.
    /// </summary>
    object IProxy.GetProxy()
    {
        return GetChannel();
    }

    #region Notifications

    /// <summary>
    /// Routes a sub-object create notification by association id.
    /// </summary>
    internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      switch ((AssociationId)notificationCreate.AID_Int)
      {
        case AssociationId.Stencil_m_spImageDefinition:
          // A composite that is already loaded with a real OID is kept; only a missing one or one
          // with OID 0 is replaced from the notification.
          if (_fieldImageDefinition == null || _fieldImageDefinition.OID_Long == 0)
          {
            _fieldImageDefinition = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StencilImageDefinition>(SessionInstance, notificationCreate, (IObject) this);
          }
          break;
        case AssociationId.Stencil_m_spCameraBarcodeReading:
          if (_fieldCameraBarcodeReading == null || _fieldCameraBarcodeReading.OID_Long == 0)
          {
            _fieldCameraBarcodeReading = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBarcodePlacement>(SessionInstance, notificationCreate, (IObject) this);
          }
          break;
        case AssociationId.Stencil_m_spComments:
          // Collection notifications go straight to the proxies; both must exist, so LoadData has
          // to have run first.
          _fieldComments.ProcessCreateNotification(notificationCreate);
          break;
        case AssociationId.Stencil_m_spExternalLinks:
          _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
          break;
        default:
          // Association ids not handled above go to the custom hook.
          OnCustomProcessCreateNotification(notificationCreate);
          break;
      }
    }
    /// <summary>
    /// Finds the deleted sub-object by OID and returns true on the first match; the order is image
    /// definition, barcode placement, comments, external links, then the custom hook.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      if (_fieldImageDefinition != null && _fieldImageDefinition.OID_Long == nDeleteSubObjectOid)
      {
        // The named server parent, if there is one, is told to drop the sub-object before the
        // local reference is cleared.
        if (ServerParentNamed != null) ServerParentNamed.RemoveSubObject(_fieldImageDefinition);
        _fieldImageDefinition = null; 
        return true;
      }
      if (_fieldCameraBarcodeReading != null && _fieldCameraBarcodeReading.OID_Long == nDeleteSubObjectOid)
      {
        if (ServerParentNamed != null) ServerParentNamed.RemoveSubObject(_fieldCameraBarcodeReading);
        _fieldCameraBarcodeReading = null; 
        return true;
      }
      // The collection proxies are called without a null check, so LoadData must have run before
      // any delete notification arrives.
      if (this._fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
      if (this._fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }
    /// <summary>
    /// Applies each update packet in order; every packet carries its own version, which is passed
    /// with the property id to the update helpers.
    /// </summary>
    internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
      {
        int version = packet.Version;
        switch ((PropertyId)packet.PropertyId_Int)
        {
          case PropertyId.Stencil_LastUpdateInDoraVersion:
            this.SetVersionAndUpdate(PropertyId.Stencil_LastUpdateInDoraVersion, version, ref this._fieldLastUpdateInDoraVersion, (System.String)packet.NewValue);
			break;
          case PropertyId.Stencil_FrameTypeRef:
            // Reference updates go through the coupler with the new OID; the cast needs NewValue
            // to be a boxed long, and anything else throws InvalidCastException.
            this.SetVersionAndUpdateReference(PropertyId.Stencil_FrameTypeRef, version,ref this._fieldFrameType, this._fieldFrameTypeId, (long)packet.NewValue);
            break;
          case PropertyId.Stencil_ImageDefinition:
              // The composite properties are replaced by the object carried in the packet itself
              // rather than by an OID.
              this.SetVersionAndUpdate(PropertyId.Stencil_ImageDefinition, version, ref this._fieldImageDefinition, (StencilImageDefinition)packet.NewValue);
            break;
          case PropertyId.Stencil_DefaultStencil:
            this.SetVersionAndUpdate(PropertyId.Stencil_DefaultStencil, version, ref this._fieldDefaultStencil, (Boolean)packet.NewValue);
            break;
          case PropertyId.Stencil_PossibleImageOrientation0:
            this.SetVersionAndUpdate(PropertyId.Stencil_PossibleImageOrientation0, version, ref this._fieldPossibleImageOrientation0, (Boolean)packet.NewValue);
            break;
          case PropertyId.Stencil_PossibleImageOrientation180:
            this.SetVersionAndUpdate(PropertyId.Stencil_PossibleImageOrientation180, version, ref this._fieldPossibleImageOrientation180, (Boolean)packet.NewValue);
            break;
          case PropertyId.Stencil_CameraBarcodeReading:
              this.SetVersionAndUpdate(PropertyId.Stencil_CameraBarcodeReading, version, ref this._fieldCameraBarcodeReading, (PrinterBarcodePlacement)packet.NewValue);
            break;
          default:
            // Properties not listed here are passed to the custom hook one packet at a time.
            OnCustomProcessUpdateNotification(packet);
            break;
        }
      }
    }
    /// <summary>
    /// The int overloads here only widen to long and call the long version.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      return FindObject((long)nOid);
    }

    /// <summary>
    /// Public wrapper that adds logging around InternalFindObject; the result is logged in finally,
    /// so the failure case is logged as not found as well.
    /// </summary>
    public override IObject FindObject(long nOid)
    {
      IObject returnObject = null;
      if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
      try
      {
        returnObject = InternalFindObject(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("Stencil.FindObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        if (returnObject != null) Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, ToString());
        else Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
      }
      return returnObject;
    }



    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Logged wrapper around InternalFindObjectDeep, which also follows the frame type reference
    /// and the sub-objects.
    /// </summary>
    public override IObject FindObjectDeep(long nOid)
    {
      using (new Log4NetRuntimeContextScope("FindObjectDeep"))
      {
        IObject returnObject = null;
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
        try
        {
			      returnObject = InternalFindObjectDeep(nOid);
        }
        catch (Exception e)
        {
          Logger.DoLog("Stencil.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
        finally
        {
          if (returnObject != null) Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, ToString());
          else Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
        }
        return returnObject;
      }
    }

    /// <summary>
    /// Collects server objects below this stencil into dictServerObjects with their hierarchy
    /// levels.
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
      {
        // Checked before the try, so the count logged in finally can read the dictionary safely.
        if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
        try
				{
				  InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception e)
        {
          Logger.DoLog("Stencil.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
        finally
        {
          Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
        }
      }
    }

    /// <summary>
    /// Wrapper that checks childObjects for null and logs and rethrows any error from
    /// InternalGetChildSubObjects.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      if (childObjects == null) throw new ArgumentNullException("childObjects");
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("Stencil.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      return FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Logged wrapper around InternalFindServerObject.
    /// </summary>
    public override IObject FindServerObject(long nServerObjectId)
    {
      IObject returnObject = null;
      if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
      try
      {
        returnObject = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception e)
      {
        Logger.DoLog("Stencil.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        if (returnObject != null) Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, ToString());
        else Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
      }
      return returnObject;
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long)nOid);
    }
    /// <summary>
    /// Logged wrapper around InternalIsReferencedInHierarchy; the answer is logged in finally and
    /// returned after it.
    /// </summary>
    public override Boolean IsReferencedInHierarchy(long nOid)
    {
      using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
      {
        bool isReferencedInHierarchy = false;
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
        try
        {
          isReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception e)
        {
          Logger.DoLog("Stencil.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
        finally
        {
          Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferencedInHierarchy, ToString());
        }
        return isReferencedInHierarchy;
      }
    }

    #endregion

    #region Misc

    /// <summary>
    /// Undoes one property change locally, without any server call. It swaps the current field
    /// value with the stored one, so applying the same operation again redoes the change.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
      // Only the first UndoProperty of the operation is read.
      UndoProperty undoProp = operation[0];
      PropertyId propId = undoProp.Id;
      object value = undoProp.Value;

      switch (propId)
      {
        case PropertyId.Stencil_LastUpdateInDoraVersion:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldLastUpdateInDoraVersion + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          // Example: the field holds "B" and the stored value is "A"; afterwards the field is "A"
          // and the stored value is "B".
          System.String tmpLastUpdateInDoraVersion = _fieldLastUpdateInDoraVersion;
          this._fieldLastUpdateInDoraVersion = (System.String)value;
          value = tmpLastUpdateInDoraVersion;
          break;
        case PropertyId.Stencil_FrameTypeRef:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] Value ] [" + (_fieldFrameType != null ? _fieldFrameType.ToString() : null) + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          PrinterStencilFrameType tmpFrameType = this._fieldFrameType;
          this._fieldFrameType = (PrinterStencilFrameType)value;
          // The coupler follows the restored instance, set to its OID or reset to 0, so later lazy
          // resolution matches the restored frame type.
          if (_fieldFrameType != null) this._fieldFrameTypeId.SetOID(this._fieldFrameType.OID_Long, SessionInstance);
          else _fieldFrameTypeId.SetOID(0, SessionInstance);
          value = tmpFrameType;
          break;
        case PropertyId.Stencil_DefaultStencil:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] Value ] [" + (_fieldDefaultStencil.ToString()) + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          // Boxed before the assignment so the old flag can be written back into the UndoProperty;
          // the cast on the next line needs a boxed bool.
          object tmpDefaultStencil = this._fieldDefaultStencil;
          this._fieldDefaultStencil = (Boolean)value;
          value = tmpDefaultStencil;
          break;
        case PropertyId.Stencil_PossibleImageOrientation0:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] Value ] [" + (_fieldPossibleImageOrientation0.ToString()) + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          object tmpPossibleImageOrientation0 = this._fieldPossibleImageOrientation0;
          this._fieldPossibleImageOrientation0 = (Boolean)value;
          value = tmpPossibleImageOrientation0;
          break;
        case PropertyId.Stencil_PossibleImageOrientation180:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] Value ] [" + (_fieldPossibleImageOrientation180.ToString()) + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
          object tmpPossibleImageOrientation180 = this._fieldPossibleImageOrientation180;
          this._fieldPossibleImageOrientation180 = (Boolean)value;
          value = tmpPossibleImageOrientation180;
          break;
        default:
          // Properties not handled here, including the composites and collections, are passed to
          // the custom hook, whose return value is stored back.
          value = OnCustomUndo(propId, value);
          break;
      }
      // Writing the swapped value back is what makes the operation reversible.
      undoProp.Value = value;
    }
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      return InternalFindObject((long)nOid);
    }
    /// <summary>
    /// Matches this stencil itself, otherwise delegates to InternalFindSubObject.
    /// </summary>
    public override IObject InternalFindObject(long nOid)
    {
      try
      {
        if (this.OID_Long == nOid) return this;
        return InternalFindSubObject(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("Stencil.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Depth-first search by OID: self, then frame type, image definition, barcode placement,
    /// comments and external links, each checked directly and then searched inside, and finally the
    /// custom hook.
    /// </summary>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        IObject resultObj = null;
        if (this.OID_Long == nOid) return this;
        // Resolves the frame type if needed so it can be searched, which may fetch it from the
        // session as a side effect.
        if (_fieldFrameType == null && _fieldFrameTypeId.IsLoaded)
        {
          _fieldFrameType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterStencilFrameType>(SessionInstance,this._fieldFrameTypeId);
        }
        if (_fieldFrameType != null)
        {
          if (_fieldFrameType.OID_Long == nOid) return _fieldFrameType;
          resultObj = ((InternalIObject) _fieldFrameType).InternalFindObjectDeep(nOid);
          if (resultObj != null) return resultObj;
          // Reset after a miss so a failed subtree search leaves nothing behind for the next
          // branch.
          resultObj = null;
        }
        if (this._fieldImageDefinition != null)
        {
          if (_fieldImageDefinition.OID_Long == nOid) return this._fieldImageDefinition;
          resultObj = ((InternalIObject) this._fieldImageDefinition).InternalFindObjectDeep(nOid);
          if (resultObj != null) return resultObj;
          resultObj = null;
        }
        if (this._fieldCameraBarcodeReading != null)
        {
          if (_fieldCameraBarcodeReading.OID_Long == nOid) return this._fieldCameraBarcodeReading;
          resultObj = ((InternalIObject) this._fieldCameraBarcodeReading).InternalFindObjectDeep(nOid);
          if (resultObj != null) return resultObj;
          resultObj = null;
        }
        if (this._fieldComments != null)
        {
          if (_fieldComments.OID_Long == nOid) return this._fieldComments;
          resultObj = ((InternalIObject) this._fieldComments).InternalFindObjectDeep(nOid);
          if (resultObj != null) return resultObj;
          resultObj = null;
        }
        if (this._fieldExternalLinks != null)
        {
          if (_fieldExternalLinks.OID_Long == nOid) return this._fieldExternalLinks;
          resultObj = ((InternalIObject) this._fieldExternalLinks).InternalFindObjectDeep(nOid);
          if (resultObj != null) return resultObj;
          resultObj = null;
        }
        // The hook's result is returned as is, null when nothing matched.
        resultObj = OnInternalFindObjectDeep(nOid);
        return (IObject)resultObj;
      }
      catch (Exception e)
      {
        Logger.DoLog("Stencil.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Looks for a server object by OID among this stencil and what it references.
    /// </summary>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        IObject resultObj = null;
        if (this.OID_Long == nServerObjectId) return this;
        // The frame type is matched by the OID in the coupler, so the instance is resolved only
        // when it is the one asked for.
        if (_fieldFrameTypeId.IsLoaded && _fieldFrameTypeId.OID == nServerObjectId)
        {
          if (this._fieldFrameType == null)
          {
            this._fieldFrameType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterStencilFrameType>(SessionInstance, this._fieldFrameTypeId);
          }
          Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldFrameType.ObjectType);
          return this._fieldFrameType;
        }
        // Composites and collections are not compared by their own OID here; each is only asked to
        // search inside itself.
        if (this._fieldImageDefinition != null)
        {
          resultObj = ((InternalIObject) this._fieldImageDefinition).InternalFindServerObject(nServerObjectId);
          if (resultObj != null) return resultObj;
        }
        if (this._fieldCameraBarcodeReading != null)
        {
          resultObj = ((InternalIObject) this._fieldCameraBarcodeReading).InternalFindServerObject(nServerObjectId);
          if (resultObj != null) return resultObj;
        }
        if (this._fieldComments != null)
        {
          resultObj = ((InternalIObject) this._fieldComments).InternalFindServerObject(nServerObjectId);
          if (resultObj != null) return resultObj;
        }
        if (this._fieldExternalLinks != null)
        {
          resultObj = ((InternalIObject) this._fieldExternalLinks).InternalFindServerObject(nServerObjectId);
          if (resultObj != null) return resultObj;
        }
        resultObj = OnInternalFindServerObject(nServerObjectId);
        return (IObject)resultObj;
      }
      catch (Exception e)
      {
        Logger.DoLog("Stencil.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }
    /// <summary>
    /// Adds referenced server objects and their descendants to dictServerObjects, each with its
    /// depth below the first caller.
    /// </summary>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // Raised before anything is added. Example: called with 0, the frame type is recorded at
        // level 1 and its own children at level 2 or deeper.
        nHierarchyLevel ++;
        // When not limited to loaded objects, the frame type is resolved first so it can be
        // included.
        if (!bOnlyIncludeLoaded && _fieldFrameType == null && _fieldFrameTypeId.IsLoaded)
        {
          _fieldFrameType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterStencilFrameType>(SessionInstance,_fieldFrameTypeId);
        }
        if (this._fieldFrameType != null && this._fieldFrameType.IsServerObject)
        {
          // ContainsKey keeps the first recorded level for an object reached twice and avoids the
          // exception Add would throw; its children are still visited each time.
          if (!dictServerObjects.ContainsKey(this._fieldFrameType)) dictServerObjects.Add(this._fieldFrameType, nHierarchyLevel);
        	((InternalIObject) this._fieldFrameType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        // Resource objects are skipped; the other composites and collections pass the same raised
        // level to their own children.
        if (this._fieldImageDefinition != null && !this._fieldImageDefinition.IsResourceObject)
            ((InternalIObject)this._fieldImageDefinition).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        if (this._fieldCameraBarcodeReading != null && !this._fieldCameraBarcodeReading.IsResourceObject)
            ((InternalIObject)this._fieldCameraBarcodeReading).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        if (this._fieldComments != null && !this._fieldComments.IsResourceObject)
            ((InternalIObject)this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject)
            ((InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("Stencil.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    /// <summary>
    /// Passes the request on to composites and collections that are neither resource objects nor
    /// named objects, then to the custom hook.
    /// </summary>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        if (this._fieldImageDefinition != null && !this._fieldImageDefinition.IsResourceObject && !this._fieldImageDefinition.IsNamedObject)
            ((InternalIObject)this._fieldImageDefinition).InternalGetChildSubObjects(childObjects);
        if (this._fieldCameraBarcodeReading != null && !this._fieldCameraBarcodeReading.IsResourceObject && !this._fieldCameraBarcodeReading.IsNamedObject)
            ((InternalIObject)this._fieldCameraBarcodeReading).InternalGetChildSubObjects(childObjects);
        if (this._fieldComments != null && !this._fieldComments.IsResourceObject && !this._fieldComments.IsNamedObject)
            ((InternalIObject)this._fieldComments).InternalGetChildSubObjects(childObjects);
        if (this._fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject && !this._fieldExternalLinks.IsNamedObject)
            ((InternalIObject)this._fieldExternalLinks).InternalGetChildSubObjects(childObjects);
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
        Logger.DoLog("Stencil.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }
    /// <summary>
    /// Returns true if nOid is this stencil or anything it holds; the frame type is only checked
    /// when it has already been resolved, without a lazy lookup.
    /// </summary>
    public override Boolean InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        if (this.OID_Long == nOid) return true;
        if (this._fieldFrameType != null)
        {
          if (_fieldFrameType.OID_Long == nOid) return true;
          if (((InternalIObject) this._fieldFrameType).InternalIsReferencedInHierarchy(nOid)) return true;
        }
        if (this._fieldImageDefinition != null)
        {
          if (_fieldImageDefinition.OID_Long == nOid) return true;
          if (((InternalIObject) this._fieldImageDefinition).InternalIsReferencedInHierarchy(nOid)) return true;
        }
        if (this._fieldCameraBarcodeReading != null)
        {
          if (_fieldCameraBarcodeReading.OID_Long == nOid) return true;
          if (((InternalIObject) this._fieldCameraBarcodeReading).InternalIsReferencedInHierarchy(nOid)) return true;
        }
        if (this._fieldComments != null)
        {
          if (_fieldComments.OID_Long == nOid) return true;
          if (((InternalIObject) this._fieldComments).InternalIsReferencedInHierarchy(nOid)) return true;
        }
        if (this._fieldExternalLinks != null)
        {
          if (_fieldExternalLinks.OID_Long == nOid) return true;
          if (((InternalIObject) this._fieldExternalLinks).InternalIsReferencedInHierarchy(nOid)) return true;
        }
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
      {
        Logger.DoLog("Stencil.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
        throw;
      }
    }
    #endregion

    /// <summary>
    /// Runs after deserialization to bind the proxy back to a session and its cache.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      // The session is taken from the one currently marked as initializing for deserialization,
      // not from the serialized data.
      SetSessionInstance(Session.InitializingSessionForDeserialization);
      // Only resource objects are registered, as static objects in the cache of that session.
      if (this._session != null && this.IsResourceObject)
      {
        _session.ObjectCache.AddStaticObject(this.OID_Long, this);
      }
      // Restores the parent links of the sub-objects after the session is in place.
      SetParentsAfterDeserialization();
    }

    #region Fields
    /// <summary>
    /// Starts as an empty string, matching the DefaultValue on the property, so the setter's Equals
    /// call has a value to work on before the first load.
    /// </summary>
    private String _fieldLastUpdateInDoraVersion = "";

    /// <summary>
    /// Holds only the frame type OID and whether one is set, apart from the resolved instance in
    /// _fieldFrameType, so loads and notifications can change the reference without fetching the
    /// object; readonly, so updates go through SetOID on the same instance.
    /// </summary>
    private readonly Coupler _fieldFrameTypeId = new Coupler();

    /// <summary>
    /// Starts as true, matching the property's DefaultValue(true).
    /// </summary>
    private Boolean _fieldPossibleImageOrientation0 = true;

    #endregion
  }
}
