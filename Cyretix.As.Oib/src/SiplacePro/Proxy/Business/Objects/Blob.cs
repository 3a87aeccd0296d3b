/*
 * Keeps a client-side proxy for a binary data object held on a server, with a local copy of its
 * scalar fields, an integer-keyed comment dictionary and an ordered list of external links.
 * Constructors either ask the server to create a new object or load an existing one, and every
 * constructor ends in LoadData. LoadData copies the server data in, maps temporary OIDs, registers
 * the proxy in the session object cache and syncs the two collections in place. Property setters
 * and collection event handlers send each local change to the server inside a session transaction,
 * and the setters record old scalar values with RollbackManager so that IUndo.Undo can swap them
 * back. Most server calls share one retry loop driven by the session's alive flag and retry limit,
 * and instance calls run under LockObject. Server notifications and hierarchy searches go to the
 * two collections first and then to custom hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Diagnostics.CodeAnalysis;
   using System.IO;
   using System.Net.Sockets;
   using System.Runtime.Serialization;
   using System.ServiceModel;
   using Cyretix.As.Oib.Common.Proxy.Logging;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
   using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
   using Cyretix.As.Oib.SiplacePro.Proxy.Types;

   using dt = Cyretix.As.Oib.SiplacePro.Contracts.Data;
   using st = Cyretix.As.Oib.SiplacePro.Contracts.Service;
   using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

   /// <summary>
   ///   This server object encapsulates binary data of any type. The intended use is to hold binary data that accompanies
   ///   the task of “loading” the data to or “unloading” the data from the robot.
   ///  
   /// </summary>
   [Serializable]
   [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
              "Siemens.SiplacePro.Framework")]
   public sealed class Blob : ServerObjectBase, IDeserializationCallback , Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, IUndo
   {
      #region " variables "

      /// <summary>
      /// Local copy of the base resource ID. It is filled by LoadData and later changed only by a
      /// setter call the server accepted, by an update notification or by Undo. The getter never
      /// calls the server.
      /// </summary>
      private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs _fieldBaseTypeID;
      /// <summary>
      /// Blob type as last received or set, stored as the enum even though the data contract
      /// carries it as an integer. It is kept in step the same way as the base type field.
      /// </summary>
      private BlobType _fieldType;
      /// <summary>
      /// Comment entries keyed by an integer. The field is null until the first LoadData creates
      /// it, so code that runs before loading has to allow for null, as the hierarchy methods below
      /// do.
      /// </summary>
      private DictionaryProxy<int, string> _fieldComments;
      /// <summary>
      /// Starts as an empty string and is replaced with the server value on every LoadData. The
      /// setter compares against this field to skip assignments that change nothing.
      /// </summary>
      private string _fieldCustomFormat = "";
      /// <summary>
      /// Held and compared the same way as the custom format field: empty at construction,
      /// overwritten by LoadData, updated by the setter only after the server accepted the value.
      /// </summary>
      private string _fieldCustomVersion = "";
      /// <summary>
      /// Cached path value. Unlike the String and StreamIO properties, it is read locally and only
      /// written through the server.
      /// </summary>
      private string _fieldDefaultApplication = "";
      /// <summary>
      /// Ordered list of link proxies. It is created once in LoadData, and reloads then match the
      /// list by position, so list positions are what remove, swap and move send to the server.
      /// </summary>
      private ListProxy<ExternalLink> _fieldExternalLinks;

      #endregion

      #region " deserialization "

      /// <summary>
      /// Called by the runtime after the whole serialized object graph has been rebuilt, so the
      /// fields already hold their serialized values here. This callback only reattaches the proxy
      /// to a live session.
      /// </summary>
      void IDeserializationCallback.OnDeserialization(object sender)
      {
         // The session must be set before anything else, because the cache registration and the
         // parent fix-up below both go through it.
         SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
         // Only resource objects are registered as static cache entries after deserialization.
         // Other instances are not added to the cache here.
         if (_session != null && IsResourceObject)
         {
            _session.ObjectCache.AddStaticObject(OID_Long, this);
         }
         // This runs on every deserialization, even when the session is null or the object is not
         // a resource, because it is outside the cache registration check.
         SetParentsAfterDeserialization();
      }

      #endregion

      #region " constructors "

      /// <summary>
      ///   This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyArch.Session session) if you
      ///   are connecting to more than one adapter.
      /// </summary>
      [Obsolete(
          "This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public Blob() : base()
      {
         // Each public constructor creates a new server object and loads its data into this proxy
         // inside one session transaction. The transaction is committed after the retry loop has
         // ended.
         using (TransactionScope txScope = new TransactionScope(SessionInstance))
         {
            // The counter is passed by ref to both helper calls, so failed attempts count toward
            // MaxNumberOfRetryAttempts there. A success leaves the loop with break instead.
            int nRetryCounter = 0;
            // The lock is held across the whole retry loop. Other calls on this proxy that take
            // LockObject cannot run until the created data has been copied in.
            lock (this.LockObject)
            {
               // Shared retry pattern. If the service is marked dead and the session is not
               // initializing, ForceCheckAlive is called and may advance nRetryCounter through its
               // ref parameter. A CommunicationException or SocketException is passed to
               // HandleCommunicationError, which may also advance the counter. Any other exception
               // is logged and rethrown. The loop ends on the first success or once the counter
               // reaches the limit.
               while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                     }
                     else
                     {
                        // Without an explicit folder, the object is created in the session's
                        // temporary folder for Blob objects.
                        long nOid = SessionInstance.GetTempFolder(ObjectServerType.Blob).OID_Long;
                        // CreateFromFolder_Long asks the server to create a new object in the
                        // given folder and returns its data. LoadData copies that data in and
                        // caches this proxy under the returned OID.
                        this.LoadData(this.GetChannel().CreateFromFolder_Long(nOid));
                        // The service is marked alive only after a server call has succeeded, so
                        // the check at the top of the next retry loop skips the alive probe.
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch(CommunicationException exception)
                  {
                     // A communication fault is not rethrown here. The helper updates the counter,
                     // and the while condition decides whether another attempt is made.
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(SocketException exception)
                  {
                     // A socket failure gets exactly the same treatment as the communication fault
                     // above, through the same helper overload with the same counter.
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(Exception exception)
                  {
                     // Any other exception ends the constructor at once without retry. Because it
                     // leaves the using block, the Commit below is skipped and the scope is
                     // disposed without being committed.
                     Logger.DoLog("Blob(): Got exception!", Logger.LogLevel.Error, exception);
                     throw;
                  }
               }
            }
            // Commit runs whenever the loop ends without an exception, whether it ended by break
            // or because the counter reached the retry limit.
            txScope.Commit();
         }
      }

      /// <summary>
      ///   This constructor only works when connecting to one SPI adapter. Please use
      ///   BlobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
      /// </summary>
      /// <param name="folder"></param>
      [Obsolete(
          "This constructor only works when connecting to one SPI adapter. Please use BlobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public Blob(Folder folder) : base()
      {
         // Same transaction and retry pattern as the parameterless constructor. The difference is
         // that the new object is created in the caller's folder instead of the session's
         // temporary folder.
         using (TransactionScope txScope = new TransactionScope(SessionInstance))
         {
            // A fresh counter for each constructor call, so every new proxy gets the full number
            // of attempts whatever happened to earlier objects.
            int nRetryCounter = 0;
            lock (this.LockObject)
            {
               while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                     }
                     else
                     {
                        // folder.OID_Long is read inside the try block. A null folder therefore
                        // raises NullReferenceException, which goes to the general catch and is
                        // logged and rethrown without retry.
                        this.LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        // The alive flag is set only after LoadData has returned, so a failure
                        // inside LoadData leaves the flag as it was.
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch(CommunicationException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(SocketException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(Exception exception)
                  {
                     Logger.DoLog("Blob(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, exception);
                     throw;
                  }
               }
            }
            // The scope commits after a successful create, and also when the retry limit ends the
            // loop without a create.
            txScope.Commit();
         }
      }

      /// <summary>
      ///   This constructor only works when connecting to one SPI adapter. Please use
      ///   Blob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one
      ///   adapter.
      /// </summary>
      /// <param name="strName"></param>
      /// <param name="strUserText"></param>
      [Obsolete(
          "This constructor only works when connecting to one SPI adapter. Please use Blob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public Blob(string strName, string strUserText) : base()
      {
         // Named creation in the temporary Blob folder: the name and user text are sent to the
         // server together with the folder OID in one call.
         using (TransactionScope txScope = new TransactionScope(SessionInstance))
         {
            int nRetryCounter = 0;
            lock (this.LockObject)
            {
               while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                     }
                     else
                     {
                        // The temporary folder is looked up on each attempt inside the try block,
                        // so a failure during that lookup is handled by the same catch blocks as
                        // the create call.
                        long nOid = SessionInstance.GetTempFolder(ObjectServerType.Blob).OID_Long;
                        // The server creates the object with the given name and user text and
                        // returns its data, which LoadData copies in as the other constructors do.
                        this.LoadData(
                            this.GetChannel().CreateFromFolderWithNameUserText_Long(nOid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch(CommunicationException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(SocketException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(Exception exception)
                  {
                     Logger.DoLog("Blob(string strName,string strUserText): Got exception!", Logger.LogLevel.Error,
                                  exception);
                     throw;
                  }
               }
            }
            // Reached on success or after the retry limit is used up, as in the other public
            // constructors.
            txScope.Commit();
         }
      }

      /// <summary>
      ///   This constructor only works when connecting to one SPI adapter. Please use
      ///   Blob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting
      ///   to more than one adapter.
      /// </summary>
      /// <param name="folder"></param>
      /// <param name="strName"></param>
      /// <param name="strUserText"></param>
      [Obsolete(
          "This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter."
          )]
      public Blob(Folder folder, string strName, string strUserText) : base()
      {
         // Folder, name and user text are all given, so no temporary folder lookup takes place.
         // The folder argument must be non-null, because its OID is read inside the try block.
         using (TransactionScope txScope = new TransactionScope(SessionInstance))
         {
            int nRetryCounter = 0;
            lock (this.LockObject)
            {
               while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                     }
                     else
                     {
                        // The same three-argument server call as the temporary-folder variant,
                        // with the caller's folder OID as the first argument.
                        this.LoadData(
                            this.GetChannel()
                                .CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch(CommunicationException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(SocketException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(Exception exception)
                  {
                     Logger.DoLog("Blob(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!",
                                  Logger.LogLevel.Error, exception);
                     throw;
                  }
               }
            }
            // The transaction is committed only when no non-communication exception escaped the
            // loop.
            txScope.Commit();
         }
      }

      /// <summary>
      ///   This constructor only works when connecting to one SPI adapter. Please use
      ///   Blob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one
      ///   adapter.
      /// </summary>
      /// <param name="folder"></param>
      /// <param name="strName"></param>
      [Obsolete(
          "This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter."
          )]
      public Blob(Folder folder, string strName) : base()
      {
         // Creates a named object in the given folder. This is the only obsolete constructor that
         // sends a name without user text.
         using (TransactionScope txScope = new TransactionScope(SessionInstance))
         {
            int nRetryCounter = 0;
            lock (this.LockObject)
            {
               while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                     }
                     else
                     {
                        // CreateFromFolderWithName_Long takes only the folder OID and the name. No
                        // user text is sent with this overload.
                        this.LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch(CommunicationException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(SocketException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(Exception exception)
                  {
                     Logger.DoLog("Blob(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error,
                                  exception);
                     throw;
                  }
               }
            }
            txScope.Commit();
         }
      }

      /// <summary>
      ///   The main constructor for using multiple SPI adapters
      /// </summary>
      public Blob(ProxyArch.Session session) : base(session)
      {
         // base(session) binds the proxy to the given session before SessionInstance is read here,
         // so the transaction, the alive check and the channel all use that session.
         using (TransactionScope txScope = new TransactionScope(SessionInstance))
         {
            int nRetryCounter = 0;
            lock (this.LockObject)
            {
               while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                     }
                     else
                     {
                        // The temporary folder comes from the session passed in, so proxies bound
                        // to different sessions create their objects in their own sessions'
                        // folders.
                        long nOid = SessionInstance.GetTempFolder(ObjectServerType.Blob).OID_Long;
                        this.LoadData(this.GetChannel().CreateFromFolder_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch(CommunicationException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(SocketException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(Exception exception)
                  {
                     Logger.DoLog("Blob(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                     throw;
                  }
               }
            }
            // The single commit covers the folder lookup, the create call and the load into this
            // proxy.
            txScope.Commit();
         }
      }

      /// <summary>
      ///   The main constructor for using multiple SPI adapters
      /// </summary>
      public Blob(Folder folder, ProxyArch.Session session) : base(session)
      {
         // Session-bound counterpart of the folder constructor. The folder's own session is not
         // compared with the given one here.
         using (TransactionScope txScope = new TransactionScope(SessionInstance))
         {
            int nRetryCounter = 0;
            lock (this.LockObject)
            {
               while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                     }
                     else
                     {
                        // Same server call as the temporary-folder variant, with the caller's
                        // folder OID passed instead.
                        this.LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch(CommunicationException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(SocketException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(Exception exception)
                  {
                     Logger.DoLog("Blob(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!",
                                  Logger.LogLevel.Error, exception);
                     throw;
                  }
               }
            }
            txScope.Commit();
         }
      }

      /// <summary>
      ///   The main constructor for using multiple SPI adapters
      /// </summary>
      public Blob(string strName, string strUserText, ProxyArch.Session session) : base(session)
      {
         // Session-bound creation with a name and user text in the session's temporary Blob
         // folder.
         using (TransactionScope txScope = new TransactionScope(SessionInstance))
         {
            int nRetryCounter = 0;
            lock (this.LockObject)
            {
               while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                     }
                     else
                     {
                        // The lookup uses SessionInstance, which base(session) has already set to
                        // the given session.
                        long nOid = SessionInstance.GetTempFolder(ObjectServerType.Blob).OID_Long;
                        this.LoadData(
                            this.GetChannel().CreateFromFolderWithNameUserText_Long(nOid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch(CommunicationException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(SocketException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(Exception exception)
                  {
                     Logger.DoLog("Blob(string strName,string strUserText, ProxyArch.Session session): Got exception!",
                                  Logger.LogLevel.Error, exception);
                     throw;
                  }
               }
            }
            // Commit follows the loop in the same way as in the other constructors.
            txScope.Commit();
         }
      }

      /// <summary>
      ///   The main constructor for using multiple SPI adapters
      /// </summary>
      public Blob(Folder folder, string strName, string strUserText, ProxyArch.Session session) : base(session)
      {
         // The fullest creation overload: explicit folder, name, user text and session. Nothing is
         // taken from a temporary folder.
         using (TransactionScope txScope = new TransactionScope(SessionInstance))
         {
            int nRetryCounter = 0;
            lock (this.LockObject)
            {
               while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                     }
                     else
                     {
                        // One server call creates the object and returns its data. LoadData then
                        // maps any temporary OID and registers the proxy in the cache.
                        this.LoadData(
                            this.GetChannel()
                                .CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch(CommunicationException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(SocketException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(Exception exception)
                  {
                     Logger.DoLog("Blob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!",
                                  Logger.LogLevel.Error, exception);
                     throw;
                  }
               }
            }
            txScope.Commit();
         }
      }

      /// <summary>
      ///   The main constructor for using multiple SPI adapters
      /// </summary>
      public Blob(Folder folder, string strName, ProxyArch.Session session) : base(session)
      {
         // Session-bound counterpart of the folder and name constructor, with no user text.
         using (TransactionScope txScope = new TransactionScope(SessionInstance))
         {
            int nRetryCounter = 0;
            lock (this.LockObject)
            {
               while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                     }
                     else
                     {
                        // If this call throws a communication or socket exception, the next
                        // attempt calls the server again with the same folder OID and name.
                        this.LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch(CommunicationException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(SocketException exception)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                  }
                  catch(Exception exception)
                  {
                     Logger.DoLog("Blob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!",
                                  Logger.LogLevel.Error, exception);
                     throw;
                  }
               }
            }
            txScope.Commit();
         }
      }

      #endregion

      #region " internal Constructors "

      /// <summary>
      /// The internal constructors load existing objects by OID, by path or from received data.
      /// They do not open a transaction, because nothing is created on the server.
      /// </summary>
      internal Blob(long nOid, ProxyArch.Session session) : base(session)
      {
         // Reads the existing object with LoadNi_Long inside the shared retry loop. No object is
         // created on the server.
         this.Load(nOid);
      }

      internal Blob(string strPath, ProxyArch.Session session) : base(session)
      {
         // The path string is passed to the server as given. Resolving it is left to the server's
         // LoadNi call.
         this.Load(strPath);
      }

      internal Blob(dt.Business.Objects.Blob data, ProxyArch.Session session) : base(session)
      {
         // Used when the data has already arrived, as in LoadObjects. No server call is made, and
         // only LoadData runs.
         this.LoadData(data);
      }

      /// <summary>
      /// Accepts the base data type, so a caller holding only a NamedObjectBase can still build a
      /// Blob proxy from it.
      /// </summary>
      internal Blob(dt.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Session session)
         : base(session)
      {
         // This cast throws InvalidCastException if the data is not a Blob.
         this.LoadData((dt.Business.Objects.Blob) data);
      }

      #endregion

      #region " object loader "

      /// <summary>
      /// Returns proxies keyed by OID. Objects already in the session cache are reused, and only
      /// the rest are fetched in a single LoadMultiple call. This mutates the caller's idsOfObjects
      /// list: the cached IDs are removed from it.
      /// </summary>
      internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Session session)
      {
         // The dictionary is sized for the full request before any IDs are removed from the list.
         Dictionary<long, NamedObjectBase> result = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
         // Stays null when every requested ID was found in the cache or no server call succeeded,
         // and the conversion step below is then skipped.
         Dictionary<long, dt.Business.Objects.Blob> data = null;

         //--- if cache contains one of the objects, the cache version shall be used and no DB access is required
         foreach(long id in idsOfObjects)
         {
            // The as cast gives null both for a cache miss and for a cached object of another
            // type. In either case the ID stays in the list to be loaded from the server.
            Blob obj = session.ObjectCache.GetServerObject(id) as Blob;
            if (obj != null)
            {
               // If idsOfObjects holds the same cached ID twice, Add throws ArgumentException on
               // the second occurrence.
               result.Add(id, obj);
            }
         }

         //--- remove the cached objects from the list of objects to load from DB
         foreach(KeyValuePair<long, NamedObjectBase> cachedObj in result)
         {
            // The removal happens in a second pass because the first loop enumerates idsOfObjects.
            // Removing entries while enumerating it would throw.
            idsOfObjects.Remove(cachedObj.Key);
         }

         //--- some (or all) of the objects must be loaded from DB  (retry when communication error occurs)
         if (idsOfObjects.Count > 0)
         {
            // This retry loop takes no LockObject, because this static method works on many
            // objects and has no instance to lock.
            int nRetryCounter = 0;
            while (nRetryCounter < session.MaxNumberOfRetryAttempts)
            {
               try
               {
                  // The session parameter stands in for SessionInstance here. The alive check and
                  // the retry limit come from it.
                  if (!session.IsServiceAlive && !session.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(session, ref nRetryCounter);
                  }
                  else
                  {
                     // All remaining IDs are fetched in one LoadMultiple call. The channel is
                     // requested directly from SessionManager, because the instance GetChannel
                     // method is not available in a static method.
                     data = SessionManager.GetChannel<st.Business.Objects.IBlob>("IBlob", session).LoadMultiple(idsOfObjects);
                     session.IsServiceAlive = true;
                     break;
                  }
               }
               catch(CommunicationException exception)
               {
                  // The same helper as in the instance methods. A communication fault may count
                  // toward the limit and is then retried with the same reduced ID list.
                  ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, session);
               }
               catch(SocketException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, session);
               }
               catch(Exception exception)
               {
                  // A non-communication failure is logged and rethrown, so the caller gets no
                  // partial result for the cached IDs either.
                  Logger.DoLog(
                      "Blob.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!",
                      Logger.LogLevel.Error, exception);
                  throw;
               }
            }
         }

         //--- convert data objects to Proxy objects
         if(data != null) 
         {
            foreach (KeyValuePair<long, dt.Business.Objects.Blob> keyVal in data)
            {
               // Null entries in the server reply are left out of the result, so the result can
               // contain fewer keys than were requested.
               if(keyVal.Value != null)
               {
                  // The constructor's LoadData call adds the new proxy to the session cache.
                  Blob proxyObject = new Blob(keyVal.Value, session);
                  result.Add(keyVal.Key, proxyObject);
               }
            }
         }

         // Example: a request {1,2,3} with 2 in the cache leaves the caller's list as {1,3}.
         // LoadMultiple is asked for those two, and if the reply maps 3 to null, the result holds
         // only 1 and 2.
         return result;
      }

      #endregion

      #region " loader & reload methods "

      /// <summary>
      /// Loads an existing object by OID. There is no transaction, because only a read is done.
      /// </summary>
      private void Load(long nOid)
      {
         // The counter starts at zero on every call, so each Load gets the full number of
         // attempts.
         int nRetryCounter = 0;
         lock (this.LockObject)
         {
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                  }
                  else
                  {
                     // LoadNi_Long returns the server data for the OID, and LoadData copies it in.
                     // LoadData takes LockObject again, which the C# lock statement allows on the
                     // thread that already holds it.
                     this.LoadData(this.GetChannel().LoadNi_Long(nOid));
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
               }
               catch(CommunicationException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
               }
               catch(SocketException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
               }
               catch(Exception exception)
               {
                  Logger.DoLog("Blob.Load(int nOid): Got exception!", Logger.LogLevel.Error, exception);
                  throw;
               }
            }
         }
      }

      /// <summary>
      /// Same as Load(long), but the object is located by its path string on the server.
      /// </summary>
      private void Load(string strPath)
      {
         // The retry and lock handling is identical to Load(long). Only the server lookup key is
         // different.
         int nRetryCounter = 0;
         lock (this.LockObject)
         {
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                  }
                  else
                  {
                     // LoadNi with a path string returns the data of the object found at that
                     // path. Its OID then becomes this proxy's OID in LoadData.
                     this.LoadData(this.GetChannel().LoadNi(strPath));
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
               }
               catch(CommunicationException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
               }
               catch(SocketException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
               }
               catch(Exception exception)
               {
                  Logger.DoLog("Blob.Load(string strPath): Got exception!", Logger.LogLevel.Error, exception);
                  throw;
               }
            }
         }
      }

      /// <summary>
      /// Data of any other type is ignored without error.
      /// </summary>
      internal override void LoadDataFromBase(dt.Architecture.BaseClasses.ObjectBase data)
      {
         // The as cast gives null for data of any other type, and such data is then skipped.
         dt.Business.Objects.Blob castData = data as dt.Business.Objects.Blob;
         if(castData != null)
         {
            // Goes through the same LoadData as the typed constructors, so OID mapping, cache
            // registration and collection syncing happen here too.
            this.LoadData(castData);
         }
      }

      /// <summary>
      /// Copies server data into this proxy and registers it in the session cache. It must run
      /// under LockObject so that readers never see a partial load. For example, a reload with
      /// comments {1:"a",2:"b"} against local {1:"a",3:"c"} keeps 1, adds 2 and removes 3.
      /// </summary>
      internal void LoadData(dt.Business.Objects.Blob data)
      {
         // Callers such as Load and Reload already hold this lock. Re-entering it on the same
         // thread is allowed, so the nesting does not block.
         lock (this.LockObject)
         {
            // data is dereferenced here first, so a null argument throws NullReferenceException
            // before any state of the proxy has changed.
            Logger.DoLog("Loading Blob with OID: {0}", data.OID_Long);

            // A resource object that is already loaded is never reloaded, so its values stay as
            // they were on the first load.
            if(this.IsLoaded && this.IsResourceObject)
            {
               return;
            }

            // IsLoaded stays false for the whole load and is set to true only at the end, after
            // every field and collection has been filled.
            this.IsLoaded = false;

            //--- map new to permanent Oid (if required)
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
               // A negative OID is replaced when the session's MapOids has an entry for it. The
               // received data object itself is rewritten. Example: with MapOids {-5: 1200}, data
               // arriving with OID -5 is set to 1200 before SetOid sees it.
               data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }

            // SetOid has to come before the cache registration below, which reads OID_Long, so the
            // proxy is filed under the mapped value.
            this.SetOid(data.OID_Long);
            base.LoadData(data);

            // The object is cached under the OID it ended up with after mapping, not the one
            // received.
            SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);

            // The contract carries enums as integers. The casts do not check the range, so an
            // integer with no defined member becomes an enum value without a name.
            _fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs) data.BaseTypeID_Int;
            _fieldType = (BlobType) data.Type_Int;
            // The strings are taken as received, with no trimming and no check against the
            // RangeValue limits on the properties.
            _fieldCustomFormat = data.CustomFormat;
            _fieldCustomVersion = data.CustomVersion;
            _fieldDefaultApplication = data.DefaultApplication;
            
            // The collection is created only once. Later loads sync it in place, so the
            // DictionaryProxy instance and its event handlers stay the same across reloads.
            if(_fieldComments == null)
            {
               List<bool> list = new List<bool>();
               list.Add(false);

               // Resource objects get a collection with no association ID and no change handlers,
               // so local edits are not sent to the server.
               if(this.IsResourceObject)
               {
                  _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, list);
               }
               else
               {
                  _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this,
                                                                    AssociationId.Blob_m_spComments, false, list);

                  // These handlers forward user edits to the server. The *Internal methods used
                  // during load bypass them, so loading never echoes data back.
                  _fieldComments.DictionaryAdding += this.OnCommentsAdding;
                  _fieldComments.DictionaryRemoving += this.OnCommentsRemoving;
                  _fieldComments.DictionaryClearing += this.OnCommentsClearing;
               }

               // On the first load a null comment map leaves the new dictionary empty.
               if(data.Comments_CR_Long != null)
               {
                  foreach(KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
                  {
                     // Each server entry maps a key to a pair of (collection record ID, text). The
                     // record ID is kept so later reloads can detect changed entries.
                     _fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
                  }
               }
            }
            else
            {
               if(data.Comments_CR_Long != null)
               {
                  // Keys present locally but missing from the server data are collected first and
                  // removed after the add pass.
                  List<int> itemsToRemove = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments,
                                                                                       data.Comments_CR_Long);

                  // Example: locally key 1 holds record r10 with "a", and the server now sends key
                  // 1 with record r11 and "x". ContainsCollectionRecord(1, r11) is false and key 1
                  // exists, so the old entry is removed and then re-added with "x" and r11.
                  foreach(KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
                  {
                     // An entry is replaced only when its key and record ID pair is new. An
                     // existing key with a different record is removed and then re-added, and
                     // taken off the removal list so it is not deleted again after the loop.
                     if(!_fieldComments.ContainsCollectionRecord(item.Key, item.Value.Key))
                     {
                        if(_fieldComments.ContainsKey(item.Key))
                        {
                           _fieldComments.RemoveInternal(item.Key);
                           // List.Remove returns false without error when the key is not in
                           // itemsToRemove, so this works whether or not the key was listed.
                           itemsToRemove.Remove(item.Key);
                        }
                        _fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
                     }
                  }

                  foreach(int key in itemsToRemove)
                  {
                     _fieldComments.RemoveInternal(key);
                  }
               }
               else
               {
                  // A null comment map from the server empties the local dictionary.
                  _fieldComments.ClearInternal();
               }

            }
            // Same create-once rule as the comments: a list without association ID or change
            // handlers for resource objects, and a tracked list otherwise.
            if(_fieldExternalLinks == null)
            {
               if(this.IsResourceObject)
               {
                  _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
               }
               else
               {
                  _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this,
                                                                    AssociationId.Blob_m_spExternalLinks, false, false);

                  // Five handlers are attached: add, remove, clear, swap and move. Each one turns
                  // a user edit into a server call on this Blob's OID.
                  _fieldExternalLinks.ListAdding += this.OnExternalLinksAdding;
                  _fieldExternalLinks.ListRemoving += this.OnExternalLinksRemoving;
                  _fieldExternalLinks.ListClearing += this.OnExternalLinksClearing;
                  _fieldExternalLinks.ListSwapping += this.OnExternalLinksSwapping;
                  _fieldExternalLinks.ListMoving += this.OnExternalLinksMoving;
               }

               // On the first load a null link list leaves the new list empty.
               if (data.ExternalLinks != null)
               {
                  foreach (dt.Business.Objects.ExternalLink item in data.ExternalLinks)
                  {
                     // GetOrCreateNonserver may return an existing ExternalLink instance for this
                     // data instead of creating a new one.
                     ExternalLink existingObj = ObjectInstanceHelper.GetOrCreateNonserver<dt.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Blob_m_spExternalLinks);
                     // Links are appended in the order received. That order fixes the positions
                     // used later by remove, swap and move.
                     _fieldExternalLinks.AddInternal(existingObj);
                  }
               }
            }
            else
            {
               if (data.ExternalLinks != null)
               {
                  // Existing link proxies are matched by position in the received list. Matched
                  // proxies are reloaded in place, so references held elsewhere stay valid.
                  Dictionary<long, ExternalLink> newOrChangedObjects = CollectionHelper.GetNewIndexesAndObjects<dt.Business.Objects.ExternalLink, ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);
                  // Built in server order. Its content replaces the list's content in one
                  // SyncInternal call, so the list object stays the same.
                  List<ExternalLink> data2 = new List<ExternalLink>(data.ExternalLinks.Count);
               
                  // index counts positions in the received list and is the key into
                  // newOrChangedObjects.
                  int index = 0;
                  foreach (dt.Business.Objects.ExternalLink item in data.ExternalLinks)
                  {
                     ExternalLink proxyObject = null;
                     // Example: with local [L1, L2] and received [d1, d2, d3], if positions 0 and
                     // 1 map to L1 and L2, those two are reloaded in place and position 2 gets a
                     // new or reused proxy, giving [L1, L2, new].
                     if (newOrChangedObjects.ContainsKey(index))
                     {
                        //--- if existing object, load the received data IN the existing object
                        proxyObject = newOrChangedObjects[index];
                        proxyObject.LoadData(item);
                     }
                     else
                     {
                        //--- if new object, check its instance for reference objects
                        proxyObject = ObjectInstanceHelper.GetOrCreateNonserver<dt.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.Blob_m_spExternalLinks);
                     }
                     data2.Add(proxyObject);
                     index++;
                  }

                  //--- sync the internal list of objects with the data objects
                  _fieldExternalLinks.SyncInternal(data2);

               }
               else
               {
                  // A null link list from the server empties the local list.
                  _fieldExternalLinks.ClearInternal();
               }
            }

            // The object type is set to Blob on every load, reloads included, not only the first
            // time.
            UpdateObjectType(ObjectType.Blob);
            // OnLoadDataComplete runs before IsLoaded is set to true, so code hooked there still
            // sees the object as not loaded.
            OnLoadDataComplete(data);
            // This is the only place where IsLoaded becomes true. If anything above throws, the
            // proxy stays marked as not loaded.
            this.IsLoaded = true;
         }
      }

      /// <summary>
      /// Reload without any retry loop or alive check. A failure is logged and rethrown to the
      /// caller.
      /// </summary>
      internal override void ReloadInitialize()
      {
         try
         {
            lock (this.LockObject)
            {
               // Reading and loading happen in one locked block, so no other locked call on this
               // proxy runs between the server read and the copy into the fields.
               dt.Business.Objects.Blob data = this.GetChannel().LoadNi_Long(this.OID_Long);
               this.LoadData(data);
               // The service is marked alive because a server call has just succeeded, even though
               // this path never checked the flag first.
               SessionInstance.IsServiceAlive = true;
            }
         }
         catch(Exception exception)
         {
            Logger.DoLog("Blob.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
         }
      }

      /// <summary>
      /// Refetches this object by its OID and syncs it through LoadData, using the shared retry
      /// pattern.
      /// </summary>
      public override void Reload()
      {
         // Reload runs the same retry loop as Load(long), but it uses the OID this proxy already
         // holds instead of a parameter.
         int nRetryCounter = 0;
         lock (this.LockObject)
         {
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                  }
                  else
                  {
                     // For a resource object that is already loaded, LoadData returns at once, so
                     // Reload still makes the server call but changes nothing.
                     dt.Business.Objects.Blob data = this.GetChannel().LoadNi_Long(this.OID_Long);
                     this.LoadData(data);
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
               }
               catch(CommunicationException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
               }
               catch(SocketException exception)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
               }
               catch(Exception exception)
               {
                  Logger.DoLog("Blob.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                  throw;
               }
            }
         }
      }

      #endregion

      #region " collection property changed "

      /// <summary>
      /// Sends a local comment add to the server in its own transaction and returns the version
      /// reported by the server.
      /// </summary>
      long OnCommentsAdding(object sender, DictionaryChangeArgs args)
      {
         // -1 is only the start value. It is replaced by the version the server returns once
         // CommentsAdd2_Long completes.
         long newVersion = -1;
         // Each comment edit opens and commits its own scope. No retry loop is used, so a
         // communication failure reaches the collection that raised the event.
         using (TransactionScope s1 = new TransactionScope(SessionInstance))
         {
            lock (this.LockObject)
            {
               // Key and value arrive as object and are cast. A key that is not an int or a value
               // that is not a string throws InvalidCastException before any server call.
               newVersion = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
            }
            // Commit is skipped if the server call throws, and the scope is then disposed without
            // being committed.
            s1.Commit();
         }
         return newVersion;
      }
      /// <summary>
      /// The remove, clear, swap and move handlers below always return -1, because those server
      /// calls return no version.
      /// </summary>
      long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
      {
         long newVersion = -1;
         using (TransactionScope s1 = new TransactionScope(SessionInstance))
         {
            lock (this.LockObject)
            {
               // Only the key is sent. The server identifies the entry by that key alone.
               GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
            }
            s1.Commit();
         }
         return newVersion;
      }
      long OnCommentsClearing(object sender, DictionaryChangeArgs args)
      {
         long newVersion = -1;
         using (TransactionScope s1 = new TransactionScope(SessionInstance))
         {
            lock (this.LockObject)
            {
               // One server call removes all comments of this Blob. Nothing is sent for each entry
               // separately.
               GetChannel().CommentsClear_Long(OID_Long);
            }
            s1.Commit();
         }
         return newVersion;
      }

      long OnExternalLinksAdding(object sender, ListChangeArgs args)
      {
         long newVersion = -1;
         using (TransactionScope s1 = new TransactionScope(SessionInstance))
         {
            // The link must belong to the same session as this Blob before it is sent to the
            // server.
            ValidateObjectSessionInstances(args.Item);
            
            lock (this.LockObject)
            {      
               // The link is sent by its own OID, not by its data, and it is cast from the event's
               // item. An item that is not an ExternalLink throws InvalidCastException.
               GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
            }
            // Commit comes after the session check and the server call. A failure in either one
            // leaves the scope uncommitted.
            s1.Commit();
         }
         return newVersion;
      }
      long OnExternalLinksRemoving(object sender, ListChangeArgs args)
      {
         long newVersion = -1;
         using (TransactionScope s1 = new TransactionScope(SessionInstance))
         {
            lock (this.LockObject)
            {
               // The server is given the link's index in the list. This handler runs while the
               // link is still in the list, so IndexOf finds it.
               GetChannel().ExternalLinksRemove_Long(OID_Long, this.ExternalLinks.IndexOf(((ExternalLink)args.Item)));
            }
            s1.Commit();                   
         }
         return newVersion;      
      }
      long OnExternalLinksClearing(object sender, ListChangeArgs args)
      {
         long newVersion = -1;
         using (TransactionScope s1 = new TransactionScope(SessionInstance))
         {
            lock (this.LockObject)
            {
               // A single server call clears the whole list, matching the single clear event
               // raised by the list.
               GetChannel().ExternalLinksClear_Long(OID_Long);
            }
            s1.Commit();         
         }
         return newVersion;  
      }
      long OnExternalLinksSwapping(object sender, ListChangeArgs args)
      {
         long newVersion = -1;
         using (TransactionScope s1 = new TransactionScope(SessionInstance))
         {
            lock (this.LockObject)
            {
               // Value1 and Value2 are passed to the server as two list positions.
               GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);         
            }
            s1.Commit();   
         }
         return newVersion;   
      }
      long OnExternalLinksMoving(object sender, ListChangeArgs args)
      {
         long newVersion = -1;
         using (TransactionScope s1 = new TransactionScope(SessionInstance))
         {
            lock (this.LockObject)
            {
               // Same two-argument form as the swap handler. Value1 and Value2 are passed to the
               // server unchanged.
               GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
            }
            s1.Commit();

         }
         return newVersion;      
      }

      #endregion

      #region " PROPERTIES "


      /// <summary>
      /// DefaultValue only informs designers and serializers. The field's actual value always comes
      /// from LoadData.
      /// </summary>
      [DefaultValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined)]
      [Documentation("BaseTypeID")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID
      {
         get
         {
            // Returns the cached value without a server call, unlike IsCustomObject or String
            // further down.
            return _fieldBaseTypeID;
         }
         set
         {
            // Setters on resource objects log a warning and do nothing. They do not throw.
            if (IsResourceObject)
            {
               Logger.DoLog("Blob.BaseTypeID: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
               return;
            }

            //--- don't do anything when value stays the same
            if (_fieldBaseTypeID.Equals(value))
            {
               // Skipping an equal value avoids both a server call and a rollback record for an
               // assignment that changes nothing.
               return;
            }

            // The scope wraps the retry loop, and Commit below is reached only when the loop ends
            // without an exception escaping.
            using (TransactionScope txScope = new TransactionScope(SessionInstance))
            {
               int nRetryCounter = 0;
               lock (this.LockObject)
               {
                  while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                           // The order matters. The server is written first, and only after that
                           // succeeds is the old value recorded for rollback and the field
                           // updated. If the server call fails, both the field and the rollback
                           // log stay unchanged.
                           this.GetChannel().set_BaseTypeID_Int_Long(OID_Long, (Int32) value);
                           RollbackManager.Set(this._fieldBaseTypeID, PropertyId.Blob_BaseTypeID, this);
                           _fieldBaseTypeID = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(Exception exception)
                     {
                        Logger.DoLog("Blob:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Logger.LogLevel.Error,
                                     exception);
                        throw;
                     }
                  }
               }
               txScope.Commit();
            }
         }
      }

      [DefaultValue(BlobType.Blob)]
      [Documentation(
          "Blob type. Returns constants associated with five different Blob (binary file) image types.")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public BlobType Type
      {
         get
         {
            return _fieldType;
         }
         set
         {
            // Same guard as BaseTypeID: on a resource object the new value is dropped after a
            // warning, and the cached field keeps its loaded value.
            if (IsResourceObject)
            {
               Logger.DoLog("Blob.Type: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
               return;
            }

            //--- don't do anything when value stays the same
            if (_fieldType.Equals(value))
            {
               return;
            }

            using (TransactionScope txScope = new TransactionScope(SessionInstance))
            {
               int nRetryCounter = 0;
               lock (this.LockObject)
               {
                  while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                           // The enum is sent as Int32, followed by the same order as for
                           // BaseTypeID: server write, then RollbackManager.Set with the old
                           // value, then the field.
                           this.GetChannel().set_Type_Int_Long(OID_Long, (Int32) value);
                           RollbackManager.Set(this._fieldType, PropertyId.Blob_Type, this);
                           _fieldType = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(Exception exception)
                     {
                        Logger.DoLog("Blob:ProxyBizTypes.BlobType Type: Got exception!", Logger.LogLevel.Error,
                                     exception);
                        throw;
                     }
                  }
               }
               txScope.Commit();
            }
         }
      }

      /// <summary>
      /// The property is read-only. Changes go through the dictionary itself, whose events reach
      /// the comment handlers only for objects that are not resources.
      /// </summary>
      [TypeConverter(typeof (ExpandableObjectConverter))]
      [Documentation("Comments")]
      [Model(true)]
      [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int,
          PropertyId.CommentCollection_Token1)]
      [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String,
          PropertyId.CommentCollection_Token2)]
      [PropertyStereoType(PropertyType.Collection)]
      public DictionaryProxy<int, string> Comments
      {
         get
         {
            // Returns null until the first LoadData. After that the same instance is returned
            // across reloads.
            return _fieldComments;
         }
      }

      /// <summary>
      /// RangeValue sets a length limit of 50 for this string.
      /// </summary>
      [RangeValue(50)]
      [DefaultValue("")]
      [Documentation("Determines a custom data format of the blob data.")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public string CustomFormat
      {
         get
         {
            return _fieldCustomFormat;
         }
         set
         {
            if (IsResourceObject)
            {
               Logger.DoLog("Blob.CustomFormat: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
               return;
            }

            //--- don't do anything when value stays the same
            if (_fieldCustomFormat.Equals(value))
            {
               // string.Equals with a string argument is ordinal and case-sensitive, so a change
               // in letter case alone is still written to the server.
               return;
            }

            using (TransactionScope txScope = new TransactionScope(SessionInstance))
            {
               int nRetryCounter = 0;
               lock (this.LockObject)
               {
                  while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                           // The limit of 50 from RangeValue is not checked here. The value is
                           // passed to the server as given.
                           this.GetChannel().set_CustomFormat_Long(OID_Long, value);
                           RollbackManager.Set(this._fieldCustomFormat, PropertyId.Blob_CustomFormat, this);
                           _fieldCustomFormat = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(Exception exception)
                     {
                        Logger.DoLog("Blob:string CustomFormat: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                     }
                  }
               }
               // The commit also runs if the retry limit ended the loop without a successful
               // write. In that case the field and the rollback log are unchanged.
               txScope.Commit();
            }
         }
      }

      [TypeConverter(typeof (ExpandableObjectConverter))]
      [Documentation("Collection which contains references to external documents.")]
      [Model(true)]
      [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object,
          PropertyId.ExternalLinkCollection_Token1)]
      [PropertyStereoType(PropertyType.Collection)]
      public ListProxy<ExternalLink> ExternalLinks
      {
         // There is no setter. The list instance is kept across reloads, so a reference a caller
         // holds stays valid.
         get { return _fieldExternalLinks; }
      }

      [RangeValue(50)]
      [DefaultValue("")]
      [Documentation("Determines a custom version of the blob data.")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public string CustomVersion
      {
         get
         {
            return _fieldCustomVersion;
         }
         set
         {
            // Resource guard as on the other scalar setters: a warning is logged and the value is
            // ignored.
            if (IsResourceObject)
            {
               Logger.DoLog("Blob.CustomVersion: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
               return;
            }

            //--- don't do anything when value stays the same
            if (_fieldCustomVersion.Equals(value))
            {
               return;
            }

            using (TransactionScope txScope = new TransactionScope(SessionInstance))
            {
               int nRetryCounter = 0;
               lock (this.LockObject)
               {
                  while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                           // Server first, then the rollback record with the old string, then the
                           // field, so Undo can later restore the previous version text.
                           this.GetChannel().set_CustomVersion_Long(OID_Long, value);
                           RollbackManager.Set(this._fieldCustomVersion, PropertyId.Blob_CustomVersion, this);
                           _fieldCustomVersion = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(Exception exception)
                     {
                        Logger.DoLog("Blob:string CustomVersion: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                     }
                  }
               }
               txScope.Commit();
            }
         }
      }

      /// <summary>
      /// The limit for the application path is 1024.
      /// </summary>
      [RangeValue(1024)]
      [DefaultValue("")]
      [Documentation("Path to an application that can be used to view or edit the data.")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public string DefaultApplication
      {
         get
         {
            return _fieldDefaultApplication;
         }
         set
         {
            // Same resource guard as the other scalar setters. No server call or rollback entry is
            // made for resource objects.
            if (IsResourceObject)
            {
               Logger.DoLog("Blob.DefaultApplication: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
               return;
            }

            //--- don't do anything when value stays the same
            if (_fieldDefaultApplication.Equals(value))
            {
               return;
            }

            using (TransactionScope txScope = new TransactionScope(SessionInstance))
            {
               int nRetryCounter = 0;
               lock (this.LockObject)
               {
                  while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                           // Nothing here enforces the length of 1024 from the attribute. The
                           // server receives the path exactly as assigned.
                           this.GetChannel().set_DefaultApplication_Long(OID_Long, value);
                           RollbackManager.Set(this._fieldDefaultApplication, PropertyId.Blob_DefaultApplication,
                                               this);
                           _fieldDefaultApplication = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(Exception exception)
                     {
                        Logger.DoLog("Blob:string DefaultApplication: Got exception!", Logger.LogLevel.Error,
                                     exception);
                        throw;
                     }
                  }
               }
               txScope.Commit();
            }
         }
      }

      /// <summary>
      /// Read from the server on every access and never cached. Without a session, it returns false
      /// and makes no call.
      /// </summary>
      [Model(false)]
      public bool IsCustomObject
      {
         get
         {
            // false is returned when there is no session, and also when the loop ends without a
            // successful call.
            bool val = false;
            int nRetryCounter = 0;
            if (this.SessionInstance != null)
            {
               lock (this.LockObject)
               {
                  while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                           // Each read is a server round trip under the shared retry loop. The
                           // result is not kept in a field.
                           val = this.GetChannel().get_IsCustomObject_Long(OID_Long);
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(Exception exception)
                     {
                        Logger.DoLog("Blob:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                     }
                  }
               }
            }
            return val;
         }
      }

      /// <summary>
      /// Without a session, it returns Undefined and makes no call.
      /// </summary>
      [Model(false)]
      public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseResourceObjectId
      {
         get
         {
            // Undefined is the fallback when there is no session or when no attempt succeeded.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs val = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined;
            int nRetryCounter = 0;
            if (this.SessionInstance != null)
            {
               lock (this.LockObject)
               {
                  while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                           // The server returns an integer, which is cast to the enum without a
                           // range check.
                           val =
                               (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)this.GetChannel().get_BaseResourceObjectId_Int_Long(OID_Long);
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(Exception exception)
                     {
                        Logger.DoLog("Blob:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!",
                                     Logger.LogLevel.Error, exception);
                        throw;
                     }
                  }
               }
            }
            return val;
         }
      }

      /// <summary>
      /// No local field backs this property. Every get and every set is a server call.
      /// </summary>
      [Model(false)]
      public string String
      {
         get
         {
            // Without a session, it returns null.
            string val = null;
            // Like the other read-only server values, the getter checks for a session before the
            // retry loop.
            int nRetryCounter = 0;
            if (this.SessionInstance != null)
            {
               lock (this.LockObject)
               {
                  while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                           // The value comes straight from the server on every read, so two reads
                           // in a row can differ if the server changed in between.
                           val = this.GetChannel().get_String_Long(OID_Long);
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(Exception exception)
                     {
                        Logger.DoLog("Blob:string String: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                     }
                  }
               }
            }
            return val;
         }
         // Unlike the other setters, this one has no equality check, no resource check and no
         // rollback entry. Every assignment is a server call.
         set
         {
            using (TransactionScope txScope = new TransactionScope(SessionInstance))
            {
               int nRetryCounter = 0;
               lock (this.LockObject)
               {
                  while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                           // The assigned value goes only to the server. A later get reads it back
                           // from there.
                           this.GetChannel().set_String_Long(OID_Long, value);
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(CommunicationException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(SocketException exception)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
                     }
                     catch(Exception exception)
                     {
                        Logger.DoLog("Blob:string String: Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                     }
                  }
               }
               txScope.Commit();
            }
         }
      }

      /// <summary>
      ///   Blob streamStream functions as a buffer to hold binary data (image file information).  For non-automation clients
      ///   only (e.g. C++)
      /// </summary>
      [Documentation(
          "Blob streamStream functions as a buffer to hold binary data (image file information).  For non-automation clients only (e.g. C++)"
          )]
      public MemoryStream StreamIO
      {
         // Always fetched from the server. The data travels as a string and is converted to a
         // stream by Helper.
         get
         {
            // The getter has no retry loop and no logging. A communication failure reaches the
            // caller directly.
            lock (this.LockObject)
            {
               // Each get makes a server call and converts the received string into a stream with
               // Helper.
               return Helper.ConvertStringToStream(this.GetChannel().get_StreamIO_Long(this.OID_Long));
            }
         }
         set
         {
            // This accessor has no retry loop. A communication failure is logged and rethrown.
            try
            {
               lock (this.LockObject)
               {
                  // The stream is converted before the scope opens, so a conversion failure leaves
                  // no transaction behind.
                  string dataString = Helper.ConvertStreamToString(value);
                  using (TransactionScope txScope = new TransactionScope(SessionInstance))
                  {
                     this.GetChannel().set_StreamIO_Long(this.OID_Long, dataString);
                     // Commit comes only after the server call has returned. A failure skips it
                     // and reaches the outer catch, where it is logged and rethrown.
                     txScope.Commit();
                  }
               }
            }
            catch(Exception exception)
            {
               Logger.DoLog("Blob:System.IO.Stream StreamIO: Got exception!", Logger.LogLevel.Error, exception);
               throw;
            }
         }
      }

      #endregion

      #region " methods "

      /// <summary>
      /// A channel is requested from SessionManager for this object's session on every call.
      /// </summary>
      private st.Business.Objects.IBlob GetChannel()
      {
         return SessionManager.GetChannel<st.Business.Objects.IBlob>("IBlob", SessionInstance);
      }

      object IProxy.GetProxy()
      {
         // Returns the service channel, not this proxy object, to callers that use IProxy.
         return GetChannel();
      }

      #endregion

      #region " internal methods "

      internal override void ProcessCreateNotification(dt.Architecture.Notifications.NotificationCreateSubObject
                                                          notificationCreate)
      {
         // Notifications for the two collections are forwarded to them. Any other association goes
         // to the custom hook.
         switch((AssociationId) notificationCreate.AID_Int)
         {
            case AssociationId.Blob_m_spComments:
               // This needs a prior LoadData, because _fieldComments is null until the first load.
               _fieldComments.ProcessCreateNotification(notificationCreate);
               break;
            case AssociationId.Blob_m_spExternalLinks:
               // The association ID from the notification decides the target. A create for the
               // link list never reaches the comments dictionary.
               _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
               break;
            
            default:
               OnCustomProcessCreateNotification(notificationCreate);
               break;
         }
      }

      /// <summary>
      /// The first collection that claims the deleted sub-object stops the search. The custom hook
      /// is asked only if neither collection claims it.
      /// </summary>
      internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
      {
         // The comments are asked first. If they claim the OID, the link list and the hook are
         // never consulted.
         if(_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
         {
            return true;
         }
         if(_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
         {
            return true;
         }
         // The hook's answer becomes the result, so it decides whether an unclaimed deletion
         // counts as handled.
         return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
      }

      internal override void ProcessUpdateNotification(dt.Architecture.Notifications.NotificationUpdate
                                                          notificationUpdate)
      {
         // Each packet carries its own version. SetVersionAndUpdate is given the version together
         // with the new value for that property.
         foreach(dt.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
         {
            // Each packet carries its own version, so one notification can update several
            // properties to different versions.
            int version = packet.Version;
            switch((PropertyId) packet.PropertyId_Int)
            {
               case PropertyId.Blob_BaseTypeID:
                  SetVersionAndUpdate(PropertyId.Blob_BaseTypeID, version, ref _fieldBaseTypeID,
                                      (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs) packet.NewValue);
                  break;
               case PropertyId.Blob_Type:
                  // The boxed new value is cast to the field's type. A string packet value for
                  // this enum field would throw InvalidCastException.
                  SetVersionAndUpdate(PropertyId.Blob_Type, version, ref _fieldType, (BlobType) packet.NewValue);
                  break;
               case PropertyId.Blob_CustomFormat:
                  SetVersionAndUpdate(PropertyId.Blob_CustomFormat, version, ref _fieldCustomFormat,
                                      (string) packet.NewValue);
                  break;
               case PropertyId.Blob_CustomVersion:
                  SetVersionAndUpdate(PropertyId.Blob_CustomVersion, version, ref _fieldCustomVersion,
                                      (string) packet.NewValue);
                  break;
               case PropertyId.Blob_DefaultApplication:
                  SetVersionAndUpdate(PropertyId.Blob_DefaultApplication, version, ref _fieldDefaultApplication,
                                      (string) packet.NewValue);
                  break;
               default:
                  // Property IDs that do not belong to these five fields go to the custom hook,
                  // one packet at a time.
                  OnCustomProcessUpdateNotification(packet);
                  break;
            }
         }
      }

      #endregion

      #region " hierarchy operation methods "

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObject(int nOid)
      {
         // A widening cast, so every int OID keeps its value as a long.
         return this.FindObject((long)nOid);
      }

      public override IObject FindObject(long nOid)
      {
         IObject obj = null;
         if(Logger.IsDebugEnabled)
         {
            // The start message is logged only when debug logging is on. The result message in
            // finally is passed to the logger on every call.
            Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
         }
         try
         {
            // InternalFindObject does the search. This wrapper only adds logging and rethrows
            // failures.
            obj = this.InternalFindObject(nOid);
         }
         catch(Exception exception)
         {
            Logger.DoLog("Blob.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
         }
         finally
         {
            // finally also runs when an exception escapes. obj is then still null, so a failed
            // search is logged as not found as well as an error.
            if(obj != null)
            {
               Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, ToString());
            }
            else
            {
               Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
            }
         }
         return obj;
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObjectDeep(int nOid)
      {
         return this.FindObjectDeep((long)nOid);
      }

      public override IObject FindObjectDeep(long nOid)
      {
         IObject obj = null;
         if(Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
         }
         try
         {
            // The deep variant also searches inside the two collections. See
            // InternalFindObjectDeep for the order.
            obj = this.InternalFindObjectDeep(nOid);
         }
         catch(Exception exception)
         {
            Logger.DoLog("Blob.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
         }
         finally
         {
            if(obj != null)
            {
               // The found object's runtime type name is logged, which can be a collection type as
               // well as a Blob.
               Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, ToString());
            }
            else
            {
               Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
            }
         }
         return obj;
      }

      /// <summary>
      /// The exception is thrown before logging, so the finally block below can always read
      /// dictServerObjects.Count.
      /// </summary>
      public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         if(dictServerObjects == null)
         {
            throw new System.ArgumentNullException("dictServerObjects");
         }

         if (Logger.IsDebugEnabled) 
         {
            Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
         }

         try
         {
            this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
         }
         catch(Exception exception)
         {
            Logger.DoLog("Blob.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
         }
         finally
         {
            // Count includes any entries the internal call added before an exception, because the
            // dictionary is filled in place.
            Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
         }

         return;

      }

      public override void GetChildSubObjects(List<IObject> childObjects)
      {
         // Unlike GetChildServerObjects, this wrapper logs nothing on entry or on success, only
         // when an error occurs.
         if(childObjects == null)
         {
            throw new System.ArgumentNullException("childObjects");
         }

         try
         {
            // The caller's list is filled in place. Entries added before a failure stay in it.
            this.InternalGetChildSubObjects(childObjects);
         }
         catch(Exception exception)
         {
            Logger.DoLog("Blob.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
         }

         return;		
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindServerObject(int nServerObjectId)
      {
         return this.FindServerObject((long)nServerObjectId);               
      }

      public override IObject FindServerObject(long nServerObjectId)
      {
         IObject obj = null;
         if(Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
         }
         try
         {
            // Finds server objects by OID. Unlike the deep search, it does not compare the
            // collection objects themselves with the ID.
            obj = this.InternalFindServerObject(nServerObjectId);
         }
         catch(Exception exception)
         {
            Logger.DoLog("Blob.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
         }
         finally
         {
            if(obj != null)
            {
               Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name,
                            ToString());
            }
            else
            {
               Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
            }
         }
         return obj;
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool IsReferencedInHierarchy(int nOid)
      {
         return this.IsReferencedInHierarchy((long)nOid);
      }

      public override bool IsReferencedInHierarchy(long nOid)
      {
         bool refd = false;
         if(Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
         }
         try
         {
            // Checks this object, both collections and their contents, then the hook, returning
            // true at the first match.
            refd = this.InternalIsReferencedInHierarchy(nOid);
         }
         catch(Exception exception)
         {
            Logger.DoLog("Blob.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
         }
         finally
         {
            // When an exception escapes, refd still holds false, so the result message shows
            // false.
            Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, refd, ToString());
         }
         return refd;
      }

      #endregion

      #region " Undo method "

      /// <summary>
      /// Swaps the current value with the value stored in the undo record. Applying the same
      /// operation twice therefore restores the state. For example, with Type=X and the record
      /// holding Y, undo sets Type=Y and leaves X in the record.
      /// </summary>
      void IUndo.Undo(UndoOperation operation)
      {
         //--- There is only one undoproperty since no GUI changes happen all happen in server.
         UndoProperty undo = operation[0];

         // Only the first property of the operation is read. Any further entries in it are ignored
         // here.
         PropertyId propertyId = undo.Id;
         object oldValue = undo.Value;
         
         // Undo changes only the local field. No server call is made in this method.
         switch(propertyId)
         {
            case PropertyId.Blob_BaseTypeID:
               // The log shows the current field value first and the recorded value second, both
               // taken before the swap.
               Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
               // tmp is declared in this case and reused by the later cases. C# allows this
               // because all cases of a switch share one scope.
               object tmp =_fieldBaseTypeID;
               // Unboxing a null record value into the enum field throws NullReferenceException,
               // and an incompatible boxed type throws InvalidCastException.
               _fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs) oldValue;
               oldValue = tmp;
               break;
            case PropertyId.Blob_Type:
               Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldType + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
               tmp =_fieldType;
               _fieldType = (BlobType) oldValue;
               oldValue = tmp;
               break;
            case PropertyId.Blob_CustomFormat:
               Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCustomFormat + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
               tmp =_fieldCustomFormat;
               // A null in the record is accepted for the string fields and writes null into the
               // field.
               _fieldCustomFormat = (string) oldValue;
               oldValue = tmp;
               break;
            case PropertyId.Blob_CustomVersion:
               Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCustomVersion + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
               tmp =_fieldCustomVersion;
               _fieldCustomVersion = (string) oldValue;
               oldValue = tmp;
               break;
            case PropertyId.Blob_DefaultApplication:
               Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDefaultApplication + "] Orig Value = [" + ((oldValue != null) ? oldValue.ToString() : null) + "].", "Undo");
               tmp =_fieldDefaultApplication;
               _fieldDefaultApplication = (string) oldValue;
               oldValue = tmp;
               break;

            // Properties not handled here go to OnCustomUndo, whose return value becomes the
            // record's new value.
            default: oldValue = OnCustomUndo(propertyId, oldValue); break;
         }

         // The value written back is the one replaced by the swap, so the record can reverse this
         // undo.
         undo.Value = oldValue;
      }

      #endregion

      #region " internal hierarchy operation methods "

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObject(int nOid)
      {
         return this.InternalFindObject((long)nOid);
      }

      public override IObject InternalFindObject(long nOid)
      {
         try
         {
            // Only this object's own OID is compared here. Everything else is left to
            // InternalFindSubObject.
            if(OID_Long == nOid)
            {
               return this;
            }
            return this.InternalFindSubObject(nOid);
         }
         catch(Exception exception)
         {
            Logger.DoLog("Blob.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
         }
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObjectDeep(int nOid)
      {
         return this.InternalFindObjectDeep((long)nOid);
      }

      /// <summary>
      /// Search order: this object, then the comments collection and its contents, then the links
      /// collection, then the custom hook. The first match wins.
      /// </summary>
      public override IObject InternalFindObjectDeep(long nOid)
      {
         try
         {
            IObject obj = null;
            if(OID_Long == nOid)
            {
               return this;
            }
            // The null checks let the search run on a proxy whose collections were never created,
            // for example before the first LoadData.
            if(_fieldComments != null)
            {
               if(_fieldComments.OID_Long == nOid)
               {
                  return _fieldComments;
               }
               // The collection is searched recursively. A match deeper inside it returns before
               // the link list is looked at.
               obj = ((InternalIObject) _fieldComments).InternalFindObjectDeep(nOid);
               if(obj != null)
               {
                  return obj;
               }
            }
            if(_fieldExternalLinks != null)
            {
               if(_fieldExternalLinks.OID_Long == nOid)
               {
                  return _fieldExternalLinks;
               }
               obj = ((InternalIObject) _fieldExternalLinks).InternalFindObjectDeep(nOid);
               if(obj != null)
               {
                  return obj;
               }
            }
            // Reached only when neither collection matched. The hook's answer is returned as is,
            // null included.
            obj = this.OnInternalFindObjectDeep(nOid);
            return obj;
         }
         catch(Exception exception)
         {
            Logger.DoLog("Blob.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
         }
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindServerObject(int nServerObjectId)
      {
         return this.InternalFindServerObject((long)nServerObjectId);
      }

      /// <summary>
      /// Unlike InternalFindObjectDeep, the collection objects themselves are not compared against
      /// the OID. Only their contents are searched.
      /// </summary>
      public override IObject InternalFindServerObject(long nServerObjectId)
      {
         try
         {
            IObject obj = null;
            if(OID_Long == nServerObjectId)
            {
               return this;
            }
            if(_fieldComments != null)
            {
               // Only the contents of the dictionary are searched, not the dictionary's own OID.
               obj = ((InternalIObject) _fieldComments).InternalFindServerObject(nServerObjectId);
               if(obj != null)
               {
                  return obj;
               }
            }
            if(_fieldExternalLinks != null)
            {
               obj = ((InternalIObject) _fieldExternalLinks).InternalFindServerObject(nServerObjectId);
               if(obj != null)
               {
                  return obj;
               }
            }
            // When neither collection has a match, the custom hook is asked last.
            obj = this.OnInternalFindServerObject(nServerObjectId);
            return obj;
         }
         catch(Exception exception)
         {
            Logger.DoLog("Blob.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
         }
      }

      public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         // Example: a call with nHierarchyLevel 2 passes 3 to both collections and to the hook.
         // The caller's own variable is unchanged, because the int is passed by value.
         try
         {
            // Children are reported one level deeper than this object. The incremented level is
            // also passed to the custom hook.
            nHierarchyLevel++;
            // Resource collections are skipped when gathering child server objects.
            if(_fieldComments != null && !_fieldComments.IsResourceObject)
            {
               ((InternalIObject) _fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,
                                                                                dictServerObjects);
            }
            if(_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
            {
               ((InternalIObject) _fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded,
                                                                                     nHierarchyLevel,
                                                                                     dictServerObjects);
            }
            // The hook runs after both collections, so its entries are added after theirs.
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
         }
         catch(Exception exception)
         {
            Logger.DoLog("Blob.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
         }
      }

      public override void InternalGetChildSubObjects(List<IObject> childObjects)
      {
         try
         {
            // Named collections are not gathered as sub-objects either.
            if(_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
            {
               ((InternalIObject) _fieldComments).InternalGetChildSubObjects(childObjects);
            }
            // The same filter as for the comments: resource and named collections are left out.
            if(_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
            {
               ((InternalIObject) _fieldExternalLinks).InternalGetChildSubObjects(childObjects);
            }
            // The hook always runs, even when both collections were skipped.
            OnInternalGetChildSubObjects(childObjects);
         }
         catch(Exception exception)
         {
            Logger.DoLog("Blob.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
         }
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool InternalIsReferencedInHierarchy(int nOid)
      {
         return this.InternalIsReferencedInHierarchy((long)nOid);
      }

      public override bool InternalIsReferencedInHierarchy(long nOid)
      {
         try
         {
            if(OID_Long == nOid)
            {
               return true;
            }

            // Unlike the server-object search, the collection's own OID counts as a match here.
            if(_fieldComments != null)
            {
               if(_fieldComments.OID_Long == nOid)
               {
                  return true;
               }
               if(((InternalIObject) _fieldComments).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }
            if(_fieldExternalLinks != null)
            {
               if(_fieldExternalLinks.OID_Long == nOid)
               {
                  return true;
               }
               if(((InternalIObject) _fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }
            // Returns the hook's answer, so a custom override can still report a reference that
            // the two collections do not hold.
            return this.OnInternalIsReferencedInHierarchy(nOid);
         }
         catch(Exception exception)
         {
            Logger.DoLog("Blob.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
         }
      }

      #endregion
   }
}
