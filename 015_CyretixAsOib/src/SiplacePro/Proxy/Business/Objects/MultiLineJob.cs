/*
 * Client-side proxy for a multi-line job object held by a remote service, reached through a WCF
 * channel for the IMultiLineJob contract. Constructors and Load/Reload fetch a data contract over
 * that channel inside a retry loop and pass it to LoadData. LoadData copies the optimizer stream
 * and merges four collections (comments, referenced objects, referenced folders, external links)
 * into the existing collection proxies instead of rebuilding them. For non-resource objects, edits
 * made through those collections raise events that the On...Adding/Removing/Clearing handlers
 * forward to the service inside a transaction scope. Server notifications update the same fields,
 * and the Find and hierarchy methods walk the stream and the four collections in one fixed order.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   using System;
   using System.ComponentModel;
   using System.Collections.Generic;
   using System.Runtime.Serialization;
   using System.Net.Sockets;
   using System.ServiceModel;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
   using Cyretix.As.Oib.SiplacePro.Proxy.Types;
   using Cyretix.As.Oib.Common.Proxy.Logging;
   using Cyretix.As.Oib.Common.Utilities;
   using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

   /// <summary>
   /// Sealed, serializable proxy that also handles the deserialization callback, IProxy and IUndo.
   /// All loading and all channel calls on an instance are serialized on LockObject. C# locks are
   /// reentrant on the same thread, so a constructor that already holds the lock can call LoadData,
   /// which takes it again without blocking.
   /// </summary>
   [Serializable]
   [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
   public sealed class MultiLineJob : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
   {
      #region fields

      /// <summary>
      /// Composite optimizer stream. LoadData and the create, update and delete notifications
      /// replace or reload it, and it is set to null when the server data carries no stream.
      /// </summary>
      private StreamWrapper _fieldOptimizerStream;
      /// <summary>
      /// Comments keyed by int. Each entry also keeps the oid of its server-side record, which
      /// LoadData compares on later loads to detect replaced records. It stays null until the first
      /// LoadData.
      /// </summary>
      private DictionaryProxy<int, string> _fieldComments;
      /// <summary>
      /// References to named objects, keyed by string. LoadData resolves each value to a proxy of
      /// one of seven object types.
      /// </summary>
      private DictionaryProxy<string, IReferableNamedObject> _fieldReferencedObjects;
      /// <summary>
      /// Referenced folders keyed by string. The values are folder proxies obtained from the
      /// session's folder helper.
      /// </summary>
      private DictionaryProxy<string, Folder> _fieldReferencedFolders;
      /// <summary>
      /// Ordered list of external links. Order matters because removal, swap and move are sent to
      /// the server as positions.
      /// </summary>
      private ListProxy<ExternalLink> _fieldExternalLinks;

      #endregion

      #region implementation of deserialization callback

      /// <summary>
      /// Runs once the whole object graph has been deserialized. The session is set first because
      /// the cache registration and the parent fixup below both work through it.
      /// </summary>
      void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
      {
         SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

         // Resource objects are registered in the session cache as static objects under their long
         // oid, so later lookups return this deserialized instance. A null session skips this
         // step.
         if (_session != null && IsResourceObject)
         {
            _session.ObjectCache.AddStaticObject(OID_Long, this);
         }

         // Parent links are restored last, after the session and the cache entry exist.
         SetParentsAfterDeserialization();
      }

      #endregion

      #region construction

      /// <summary>
      /// Creates a new job on the server in the session's temporary folder for this object type,
      /// then loads the returned data. No session argument is taken, so the implicit base
      /// constructor decides which SessionInstance is used.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public MultiLineJob()
      {
         // The context scope tags every log line written inside it with this constructor's name.
         using (new Log4NetRuntimeContextScope("MultiLineJob()"))
         {
            // The work runs inside a session transaction scope that is committed only after the
            // retry loop has left the lock. An exception escaping the loop skips Commit, and the
            // scope is disposed without it.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               // Attempt counter, handed to the helper methods by reference. The loop runs while
               // it is below the session's retry limit.
               int nTry = 0;
               lock (LockObject)
               {
                  while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // While the service is known to be down and the session is not
                        // initializing, no server call is made. ForceCheckAlive probes the
                        // connection and receives nTry by reference, and continue re-tests the
                        // loop bound.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                           continue;
                        }

                        // The temporary folder for this object type is looked up on each attempt,
                        // and its long oid tells the server where to create the job.
                        long oid = SessionInstance.GetTempFolder(ObjectServerType.MultiLineJob).OID_Long;
                        // CreateFromFolder_Long returns the data contract of the new object.
                        // LoadData copies it into this proxy and registers the proxy in the
                        // session's object cache under the returned oid.
                        LoadData(GetChannel().CreateFromFolder_Long(oid));
                        // A completed round trip shows the channel works, so the session is marked
                        // alive for later callers.
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (SocketException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (Exception exc)
                     {
                        Logger.DoLog("MultiLineJob(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                     }
                  } //while
               } //lock

               // Commit runs whether the loop ended by break or because nTry reached the retry
               // limit.
               txscope.Commit();
            }
         } //using
      }

      /// <summary>
      /// Same retry pattern as the parameterless constructor, but the job is created in the given
      /// folder. A null folder makes folder.OID_Long throw inside the try, so the general catch
      /// logs the exception and rethrows it.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public MultiLineJob( Folder folder)
      {
         using (new Log4NetRuntimeContextScope("MultiLineJob(ProxyBiz.Folder folder)"))
         {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               int nTry = 0;
               lock (LockObject)
               {
                  while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                           continue;
                        }

                        // Only this call differs from the parameterless version: the target folder
                        // comes from the argument, not from the session's temporary folder.
                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException exc)
                     {
                        // CommunicationException and SocketException share one handler, so both
                        // count against the same attempt budget.
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (SocketException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (Exception exc)
                     {
                        Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                     }
                  } //while
               } //lock
               txscope.Commit();
            }
         } //using
      }

      /// <summary>
      /// Creates the job in the temporary folder and sets a name and user text in the same server
      /// call.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public MultiLineJob( string strName, string strUserText)
      {
         using (new Log4NetRuntimeContextScope("MultiLineJob(string strName,string strUserText)"))
         {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               int nTry = 0;
               lock (LockObject)
               {
                  while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                           continue;
                        }

                        long oid = SessionInstance.GetTempFolder(ObjectServerType.MultiLineJob).OID_Long;
                        // CreateFromFolderWithNameUserText_Long applies name and user text at
                        // creation, so no separate property update follows.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (SocketException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (Exception exc)
                     {
                        Logger.DoLog("MultiLineJob(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                     }
                  } //while
               } //lock
               txscope.Commit();
            }
         } //using
      }

      /// <summary>
      /// Combines an explicit folder with a name and user text. Apart from the channel method, it
      /// matches the other creating constructors.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public MultiLineJob(
         Folder folder,
         string strName, string strUserText)
      {
         using (new Log4NetRuntimeContextScope("MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText)"))
         {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               int nTry = 0;
               lock (LockObject)
               {
                  while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                           continue;
                        }

                        // The folder's oid is read on each attempt, inside the try, so a failure
                        // there goes through the same catch blocks as a server error.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (SocketException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (Exception exc)
                     {
                        Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                     }
                  } //while
               } //lock

               txscope.Commit();
            }
         } //using
      }

      /// <summary>
      /// Creates the job in the given folder with a name but no user text, using
      /// CreateFromFolderWithName_Long.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public MultiLineJob(Folder folder, string strName)
      {
         using (new Log4NetRuntimeContextScope("MultiLineJob(ProxyBiz.Folder folder,string strName)"))
         {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               int nTry = 0;
               lock (LockObject)
               {
                  while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                           continue;
                        }

                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (SocketException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (Exception exc)
                     {
                        Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                     }
                  } //while
               } //lock

               txscope.Commit();
            }
         } //using
      }


      /// <summary>
      /// Session-aware counterpart of the parameterless constructor. base(session) sets
      /// SessionInstance before the body runs, so the temporary folder, the channel, the retry
      /// limit and the alive flag all come from the given session.
      /// </summary>
      public MultiLineJob(Session session)
         : base(session)

      {
         using (new Log4NetRuntimeContextScope("MultiLineJob(ProxyArch.Session session)"))
         {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               int nTry = 0;
               lock (LockObject)
               {
                  while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                           continue;
                        }

                        // The temporary folder is requested from the given session on each
                        // attempt, so a retry reads it again.
                        long oid = SessionInstance.GetTempFolder(ObjectServerType.MultiLineJob).OID_Long;
                        LoadData(GetChannel().CreateFromFolder_Long(oid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (SocketException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (Exception exc)
                     {
                        Logger.DoLog("MultiLineJob(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                     }
                  } //while
               } //lock

               txscope.Commit();
            }
         } //using
      }

      /// <summary>
      /// Session-aware creation in an explicit folder, using CreateFromFolder_Long with the
      /// folder's oid.
      /// </summary>
      public MultiLineJob(
         Folder folder, 
         Session session)
         : base(session)

      {
         using (new Log4NetRuntimeContextScope("MultiLineJob(ProxyBiz.Folder folder, ProxyArch.Session session)"))
         {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               int nTry = 0;
               lock (LockObject)
               {
                  while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                           continue;
                        }

                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (SocketException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (Exception exc)
                     {
                        Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                     }
                  } //while
               } //lock

               txscope.Commit();
            }
         } //using
      }

      /// <summary>
      /// Session-aware creation in the temporary folder, with name and user text set by the server
      /// call.
      /// </summary>
      public MultiLineJob(
         string strName, 
         string strUserText, 
         Session session)
         : base(session)

      {
         using (new Log4NetRuntimeContextScope("MultiLineJob(string strName,string strUserText, ProxyArch.Session session)"))
         {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               int nTry = 0;
               lock (LockObject)
               {
                  while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                           continue;
                        }

                        long oid = SessionInstance.GetTempFolder(ObjectServerType.MultiLineJob).OID_Long;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (SocketException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (Exception exc)
                     {
                        Logger.DoLog("MultiLineJob(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                     }
                  } //while
               } //lock

               txscope.Commit();
            }
         } //using
      }

      /// <summary>
      /// Session-aware creation in an explicit folder, with name and user text set by the server
      /// call.
      /// </summary>
      public MultiLineJob(
         Folder folder, 
         string strName, 
         string strUserText, 
         Session session)
         : base(session)

      {
         using (new Log4NetRuntimeContextScope("MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
         {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               int nTry = 0;
               lock (LockObject)
               {
                  while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                           continue;
                        }

                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (SocketException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (Exception exc)
                     {
                        Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                     }
                  } //while
               } //lock

               txscope.Commit();
            }
         } //using
      }

      /// <summary>
      /// Session-aware creation in an explicit folder with a name only.
      /// </summary>
      public MultiLineJob(
         Folder folder, 
         string strName, 
         Session session)
         : base(session)

      {
         using (new Log4NetRuntimeContextScope("MultiLineJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
         {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               int nTry = 0;
               lock (LockObject)
               {
                  while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                           continue;
                        }

                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                     catch (CommunicationException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (SocketException exc)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                     }
                     catch (Exception exc)
                     {
                        Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                     }
                  } //while
               } //lock

               txscope.Commit();
            }
         } //using
      }


      /// <summary>
      /// The internal constructors create nothing on the server. This one fetches existing data by
      /// long oid, retrying under the lock, but without a transaction scope.
      /// </summary>
      internal MultiLineJob(long nOid, Session session)
         : base(session)
      {
         Load(nOid);
      }

      /// <summary>
      /// Fetches existing data by path through LoadNi, with the same retry handling as the oid
      /// version.
      /// </summary>
      internal MultiLineJob(string strPath, Session session)
         : base(session)
      {
         Load(strPath);
      }

      /// <summary>
      /// Wraps data that has already been received, for example in LoadObjects, without another
      /// server round trip.
      /// </summary>
      internal MultiLineJob(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultiLineJob data, Session session)
         : base(session)
      {
         LoadData(data);
      }

      /// <summary>
      /// The explicit cast throws InvalidCastException when the base data is not a multi-line job
      /// contract. LoadDataFromBase, by contrast, ignores such data.
      /// </summary>
      internal MultiLineJob(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
         : base(session)
      {
         LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultiLineJob) data);
      }

      /// <summary>
      /// Bulk loader that returns proxies keyed by oid. It takes cached proxies from the session
      /// and fetches the rest in a single LoadMultiple call. Cached ids are removed from the
      /// caller's list, so afterwards the list holds only the fetched ids. Example: ids [7, 8, 9]
      /// with 8 cached give objects {8}, the list becomes [7, 9], and a server reply {7: data, 9:
      /// null} yields {8, 7}. A null reply is left out of the result.
      /// </summary>
      internal static Dictionary< long, NamedObjectBase > LoadObjects(
         List< long > idsOfObjects, 
         Session session)
      {
         // Capacity is the requested count, taken before the cached ids are removed.
         var objects = new Dictionary< long, NamedObjectBase >( idsOfObjects.Count);

         // Stays null when every id was cached, so step 4 is skipped.
         Dictionary< long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultiLineJob > receivedObject = null;

         // Step 1: Retrieve cached objects
         int nTry = 0;
         // Only cache entries that are MultiLineJob instances count as cached. An entry of another
         // type yields null from the as-cast, and its oid is fetched from the server.
         foreach ( long oid in idsOfObjects)
         {
            var cachedObject = session.ObjectCache.GetServerObject( oid) as MultiLineJob;
            if ( cachedObject != null)
            {
               objects.Add( oid, cachedObject);
            }
         }

         // Step 2: Remove already cached objects from 'idsOfObjects'
         foreach ( var oidOfCachedObject in objects)
         {
            // Removal happens in a separate pass because changing idsOfObjects while the first
            // loop enumerates it would throw InvalidOperationException.
            idsOfObjects.Remove( oidOfCachedObject.Key);
         }

         // Step 3: Load all uncached objects
         if ( idsOfObjects.Count > 0)
         {
            // Same retry pattern as the instance methods, but static, without lock or transaction
            // scope, and working on the given session directly.
            while (nTry < session.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!session.IsServiceAlive && !session.IsInitializing)
                  {
					  ReliableChannelHelper.ForceCheckAlive(session, ref nTry);
                     continue;
                  }

                  // The channel is obtained per attempt from the session manager for the
                  // IMultiLineJob contract. The whole remaining list is sent in one call.
                  receivedObject = SessionManager.GetChannel< Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMultiLineJob >( "IMultiLineJob", session).LoadMultiple(idsOfObjects);
                  
                  // The alive flag is set only after LoadMultiple has returned.
                  session.IsServiceAlive = true;
                  break;
               }
               catch ( CommunicationException exc)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, session);
               }
               catch ( SocketException exc)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, session);
               }
               catch ( Exception exc)
               {
                  // Non-transport exceptions are logged with the method signature and rethrown.
                  // The partly filled result is then lost to the caller.
                  Logger.DoLog( "MultiLineJob.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                  throw;
               }
            } //while
         }

         // Step 4: Create server objects of loaded data
         if ( receivedObject != null)
         {
            // Each received pair is keyed by oid, and that same key is used in the result
            // dictionary.
            foreach ( var idDataPair in receivedObject)
            {
               // Null values are skipped, so a requested oid with no server data has no entry in
               // the result.
               if ( idDataPair.Value != null)
               {
                  // Built through the data constructor. Its LoadData call registers each new proxy
                  // in the session cache, so a second LoadObjects finds it in step 1.
                  var loadedObject = new MultiLineJob( idDataPair.Value, session);
                  objects.Add( idDataPair.Key, loadedObject);
               }
            }
         }

         return objects;
      }

      /// <summary>
      /// Fetches by long oid with LoadNi_Long and returns on success. Unlike the creating
      /// constructors, no transaction scope surrounds it.
      /// </summary>
      private void Load(long nOid)
      {
         int nTry = 0;
         lock (LockObject)
         {
            while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                     continue;
                  }

                  // return, not break, leaves the method straight from inside the lock once the
                  // data is loaded.
                  LoadData(GetChannel().LoadNi_Long(nOid));
                  SessionInstance.IsServiceAlive = true;
                  return;
               }
               catch (CommunicationException exc)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
               }
               catch (SocketException exc)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
               }
               catch (Exception exc)
               {
                  Logger.DoLog("MultiLineJob.Load(int nOid): Got exception!", Logger.LogLevel.Error, exc);
                  throw;
               }
            } //while
         } //lock
      }                        

      /// <summary>
      /// Same as the oid overload, but it resolves the object by path with LoadNi.
      /// </summary>
      private void Load(string strPath)
      {
         int nTry = 0;
         lock (LockObject)
         {
            while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                     continue;
                  }

                  // The path is passed to the server unchanged. A path that resolves to nothing
                  // surfaces as whatever LoadNi returns or throws.
                  LoadData(GetChannel().LoadNi(strPath));
                  SessionInstance.IsServiceAlive = true;
                  return;
               }
               catch (CommunicationException exc)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
               }
               catch (SocketException exc)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
               }
               catch (Exception exc)
               {
                  Logger.DoLog("MultiLineJob.Load(string strPath): Got exception!", Logger.LogLevel.Error, exc);
                  throw;
               }
            } //while
         } //lock
      }
      #endregion

      #region customizable

      /// <summary>
      /// Entry point for base-class code that holds untyped data. Data that is not this contract
      /// type is ignored without error and leaves the proxy unchanged.
      /// </summary>
      internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
      {
         Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultiLineJob concreteData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultiLineJob;
         if (concreteData != null)
         {
            LoadData(concreteData);
         }
      }

      /// <summary>
      /// Copies a data contract into this proxy and reconciles its collections. The first call
      /// creates the collection proxies. Later calls, from Reload or notifications, update the
      /// existing ones in place, so the instances returned by the properties stay the same objects.
      /// </summary>
      internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultiLineJob data)
      {
         lock (LockObject)
         {
            Logger.DoLog("Loading MultiLineJob with OID: {0}", data.OID_Long);

            // A resource object loads only once. Later calls return before any field, oid or cache
            // entry is touched.
            if (IsLoaded && IsResourceObject)
            {
               return;
            }

            // Cleared during the load and set again only at the end, so an exception part way
            // through leaves IsLoaded false.
            IsLoaded = false;

            // A negative oid that the session has mapped is replaced before use, and the data
            // contract itself is modified. Example: data.OID_Long of -5 with MapOids[-5] = 1234
            // makes the proxy take 1234 and be cached under 1234. Negative oids without a mapping
            // are kept.
            if (data.OID_Long < 0
               && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
               data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            SetOid(data.OID_Long);

            // The base class loads the shared fields first. Only then is the proxy placed in the
            // named-object cache under its final oid.
            base.LoadData(data);
            SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

            // The existing stream proxy is reloaded in place only if both its oid and its object
            // type match the received stream. Otherwise a new one is obtained with this job as
            // parent, and a null stream in the data drops the field.
            if (data.OptimizerStream != null)
            {
               if (_fieldOptimizerStream != null &&
                   _fieldOptimizerStream.OID_Long == data.OptimizerStream.OID_Long &&
                   (int)_fieldOptimizerStream.ObjectType == data.OptimizerStream.ObjectType_Int)
               {
                  _fieldOptimizerStream.LoadData(data.OptimizerStream);
               }
               else 
               {    
                  // GetOrCreateNonserver ties the stream to this object and to the
                  // optimizer-stream association id, the same id that create notifications use for
                  // it.
                  _fieldOptimizerStream = ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(
                     SessionInstance, 
                     data.OptimizerStream, 
                     this,
                     AssociationId.MultiLineJob_m_spOptimizerStream, 
                     false);
               }
            }
            else
            {
               _fieldOptimizerStream = null;
            }

             // On the first load the comments dictionary is built. Resource objects get a proxy
             // with no association id and no handlers, so their edits are not sent to the server.
             // Other objects are wired to the three comment handlers.
             if ( _fieldComments == null)
             {
                // Hint: it is intended to overwrite local values. It would be a useless effort to keep local and database values synchronized. 
                List<bool> changeInfo = new List<bool>();
                changeInfo.Add(false);
                if (IsResourceObject)
                {
                   // Resource variant: the dictionary knows its session and owner but no
                   // association id.
                   _fieldComments = new DictionaryProxy<int, string>(
                      SessionInstance,
                      this,
                      false,
                      changeInfo);
                }
                else
                {
                   // Non-resource variant: the association id links the dictionary to the comments
                   // association, which ProcessCreateNotification also switches on.
                   _fieldComments = new DictionaryProxy<int, string>(
                      SessionInstance,
                      this,
                      AssociationId.MultiLineJob_m_spComments,
                      false,
                      changeInfo);

                   // Hint: If you use this event make sure it is synchronous.
                   _fieldComments.DictionaryAdding += OnCommentsAdding;
                   _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                   _fieldComments.DictionaryClearing += OnCommentsClearing;
                }

                // Each entry maps the comment key to a pair whose Key is the record oid and whose
                // Value is the comment text.
                if (data.Comments_CR_Long != null)
                {
                   foreach (var kv in data.Comments_CR_Long)
                   {
                      var key = kv.Key;
                      var value = kv.Value.Value;
                      // The record oid is stored with the entry, so later loads can tell a
                      // replaced record from an unchanged one.
                      var oid = kv.Value.Key;
                      _fieldComments.AddInternal(key, value, oid);
                   }
                }
             }
             else 
             {
                // Later loads merge rather than rebuild. A null comment set from the server clears
                // the local dictionary.
                if (data.Comments_CR_Long != null)
                {
                   // Remove all items from the collection, which are not sent by the server.
                   // Thereby a copy of the collection has to be used.
                   // Note: Even the collection may have been disposed at client the server could have
                   //       send a response containing a null reference --> which has to be handled.                   
                   var itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

                   //Be sure to check if some data has really changed. Maybe it has not changed on server side at all.            
                   foreach (var itemOfNewData in data.Comments_CR_Long)
                   {
                      // Example of a replaced record: key 1 is stored locally with oid 10, and the
                      // server now sends key 1 with oid 20. ContainsCollectionRecord(1, 20) is
                      // false and ContainsKey(1) is true, so key 1 is removed and then re-added
                      // with oid 20.
                      var key = itemOfNewData.Key;
                      var value = itemOfNewData.Value.Value;
                      var oid = itemOfNewData.Value.Key;

                      // New item, to check if has changed against the deserialized collection!
                      if (!_fieldComments.ContainsCollectionRecord(key, oid))
                      {
                         //Check if it is a new (CollectionRecord) with a new oid but equal key in contrast to the local collection.
                         if (_fieldComments.ContainsKey(key))
                         {
                            //Remove it from class - we are going to update/add this item afterwards with the new oid related to the deserialized collection!
                            _fieldComments.RemoveInternal(key);
                            // The key is also taken out of itemsToBeRemoved. Otherwise the final
                            // loop would delete the entry that was just re-added.
                            itemsToBeRemoved.Remove(key);
                         }

                         // Add new object to collection
                         _fieldComments.AddInternal(key, value, oid);

                      }
                   }

                   // Finally remove all items which shall be removed (item was part of the deserialized collection).
                   foreach (var keyOfItemToBeRemoved in itemsToBeRemoved)
                   {
                      _fieldComments.RemoveInternal(keyOfItemToBeRemoved);
                   }
                }
                else
                {
                   // The dictionary instance is kept; only its entries are cleared.
                   _fieldComments.ClearInternal();
                }
             }

             // On the first load the referenced-objects dictionary is built, with the same
             // resource and non-resource split as comments and its own three handlers.
             if ( _fieldReferencedObjects == null)
             {
                // Hint: it is intended to overwrite local values. It would be a useless effort to keep local and database values synchronized. 
                List<bool> changeInfo = new List<bool>();
                changeInfo.Add(false);
                if (IsResourceObject)
                {
                   _fieldReferencedObjects = new DictionaryProxy<string, IReferableNamedObject>(
                      SessionInstance,
                      this,
                      false,
                      changeInfo);
                }
                else
                {
                   _fieldReferencedObjects = new DictionaryProxy<string, IReferableNamedObject>(
                      SessionInstance,
                      this,
                      AssociationId.MultiLineJob_m_spReferencedObjects,
                      false,
                      changeInfo);

                   // Hint: If you use this event make sure it is synchronous.
                   _fieldReferencedObjects.DictionaryAdding += OnReferencedObjectsAdding;
                   _fieldReferencedObjects.DictionaryRemoving += OnReferencedObjectsRemoving;
                   _fieldReferencedObjects.DictionaryClearing += OnReferencedObjectsClearing;
                }

                // Server values arrive as contracts that carry an oid and an int object type. Each
                // one becomes the proxy that the session holds, or creates, for that oid.
                if (data.ReferencedObjects != null)
                {
                   foreach (var kv in data.ReferencedObjects)
                   {
                      var key = kv.Key;
                      var value = kv.Value;
                      // The value starts as null and stays null unless one of the cases below
                      // matches.
                      IReferableNamedObject valueCorrectType = null;
                      var valueOid = value.OID_Long;

                      // Seven object types are handled. Any other type leaves valueCorrectType
                      // null, and that null is still stored under the key. The as-cast also gives
                      // null if the resolved proxy does not implement IReferableNamedObject.
                      switch (value.ObjectType_Int)
                      {
                         case (int)ObjectType.Board:
                            // GetOrCreateServerFromOID receives the concrete proxy type, so an oid
                            // not yet cached is created as that type.
                            valueCorrectType = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, valueOid, typeof(Board)) as IReferableNamedObject;
                            break;
                         case (int)ObjectType.Recipe:
                            valueCorrectType = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, valueOid, typeof(Recipe)) as IReferableNamedObject;
                            break;
                         case (int)ObjectType.Setup:
                            valueCorrectType = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, valueOid, typeof(Setup)) as IReferableNamedObject;
                            break;
                         case (int)ObjectType.Job:
                            valueCorrectType = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, valueOid, typeof(Job)) as IReferableNamedObject;
                            break;
                         case (int)ObjectType.ClusterJob:
                            valueCorrectType = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, valueOid, typeof(ClusterJob)) as IReferableNamedObject;
                            break;
                         case (int)ObjectType.Inventory:
                            valueCorrectType = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, valueOid, typeof(Inventory)) as IReferableNamedObject;
                            break;
                         case (int)ObjectType.OptRestrictions:
                            valueCorrectType = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, valueOid, typeof(OptRestrictions)) as IReferableNamedObject;
                            break;
                      }

                      // Entries with a null key are skipped.
                      if (key != null)
                      {
                         _fieldReferencedObjects.AddInternal(key, valueCorrectType);
                      }
                   }
                }
             }
             else 
             {
                // In the merge for referenced objects, notUpdatedItems comes back from the helper
                // and lists keys whose local entry must be replaced even though the key already
                // exists.
                if (data.ReferencedObjects != null)
                {
                   // Remove all items from the collection, which are not sent by the server.
                   // Thereby a copy of the collection has to be used.
                   // Note: Even the collection may have been disposed at client the server could have
                   //       send a response containing a null reference --> which has to be handled.                   
                   Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReferableNamedObject> notUpdatedItems;
                   // itemsToBeRemoved is enumerated as key/value pairs, and only the keys are used
                   // in the removal loop below.
                   var itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldReferencedObjects, data.ReferencedObjects, out notUpdatedItems);
          
                   foreach (var kv in data.ReferencedObjects)
                   {
                      var key = kv.Key;
                      var value = kv.Value;
                      IReferableNamedObject valueCorrectType = null;
                      var valueOid = value.OID_Long;

                      // This is the same type switch as on the first load, so both paths resolve
                      // values identically. A change to the supported types has to be made in both
                      // places.
                      switch (value.ObjectType_Int)
                      {
                         case (int)ObjectType.Board:
                            valueCorrectType = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, valueOid, typeof(Board)) as IReferableNamedObject;
                            break;
                         case (int)ObjectType.Recipe:
                            valueCorrectType = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, valueOid, typeof(Recipe)) as IReferableNamedObject;
                            break;
                         case (int)ObjectType.Setup:
                            valueCorrectType = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, valueOid, typeof(Setup)) as IReferableNamedObject;
                            break;
                         case (int)ObjectType.Job:
                            valueCorrectType = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, valueOid, typeof(Job)) as IReferableNamedObject;
                            break;
                         case (int)ObjectType.ClusterJob:
                            valueCorrectType = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, valueOid, typeof(ClusterJob)) as IReferableNamedObject;
                            break;
                         case (int)ObjectType.Inventory:
                            valueCorrectType = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, valueOid, typeof(Inventory)) as IReferableNamedObject;
                            break;
                         case (int)ObjectType.OptRestrictions:
                            valueCorrectType = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, valueOid, typeof(OptRestrictions)) as IReferableNamedObject;
                            break;
                      }

                      // An existing key is changed only when notUpdatedItems contains it.
                      // Otherwise the local value is kept.
                      if (key != null)
                      {	
                         //Be sure to check if some data has really changed. Maybe it has not changed on server side at all. 
                         //Check if it is a new item in contrast to the local collection. 
                         if (!_fieldReferencedObjects.ContainsKey(key))
                         {
                            // New keys are added with the resolved value, which may be null for an
                            // unsupported type.
                            _fieldReferencedObjects.AddInternal(key, valueCorrectType);
                         }
                         else
                         {
                            //Check special case where objects with the same key have been removed and then added.
                            //This is handled as an 'update', but our generic code thinks, that the item is already part of the collection.
                            //Such a scenario occurs at least on board length change. Please refer to
                            //BoardHostProxyBiz.CheckForMachineSpecificProperties() and BoardHostProxyBiz.ValidateReferencesInMachine().
					
                            if(notUpdatedItems.ContainsKey(key))
                            {
                               // The value is replaced by a remove followed by an add, so both
                               // internal operations run for the key.
                               _fieldReferencedObjects.RemoveInternal(key);
                               _fieldReferencedObjects.AddInternal(key, valueCorrectType);
                            }
                         }
                      }
                   }

                   // Finally remove all items which shall be removed (item was part of the deserialized collection).
                   foreach (var itemToBeRemoved in itemsToBeRemoved)
                   {
                      // Removals come after all additions and replacements from the received data.
                      _fieldReferencedObjects.RemoveInternal(itemToBeRemoved.Key);
                   }
                }
                else
                {
                   _fieldReferencedObjects.ClearInternal();
                }
             }

             // Referenced folders follow the same first-load and merge pattern. Values are
             // resolved through GetOrCreateFolder instead of a type switch.
             if ( _fieldReferencedFolders == null)
             {
                // Hint: it is intended to overwrite local values. It would be a useless effort to keep local and database values synchronized. 
                List<bool> changeInfo = new List<bool>();
                changeInfo.Add(false);
                if (IsResourceObject)
                {
                   _fieldReferencedFolders = new DictionaryProxy<string, Folder>(
                      SessionInstance,
                      this,
                      false,
                      changeInfo);
                }
                else
                {
                   _fieldReferencedFolders = new DictionaryProxy<string, Folder>(
                      SessionInstance,
                      this,
                      AssociationId.MultiLineJob_m_spReferencedFolders,
                      false,
                      changeInfo);

                   // Hint: If you use this event make sure it is synchronous.
                   _fieldReferencedFolders.DictionaryAdding += OnReferencedFoldersAdding;
                   _fieldReferencedFolders.DictionaryRemoving += OnReferencedFoldersRemoving;
                   _fieldReferencedFolders.DictionaryClearing += OnReferencedFoldersClearing;
                }

                if (data.ReferencedFolders != null)
                {
                   foreach (var kv in data.ReferencedFolders)
                   {
                      var key = kv.Key;
                      // GetOrCreateFolder returns the session's folder proxy for the received
                      // folder contract.
                      var value = ObjectInstanceHelper.GetOrCreateFolder(SessionInstance, kv.Value);
                      _fieldReferencedFolders.AddInternal(key, value);
                   }
                }
             }
             else 
             {
                if (data.ReferencedFolders != null)
                {
                   // Remove all items from the collection, which are not sent by the server.
                   // Thereby a copy of the collection has to be used.
                   // Note: Even the collection may have been disposed at client the server could have
                   //       send a response containing a null reference --> which has to be handled.                   
                   Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder> notUpdatedItems;
                   // Same helper as for referenced objects, typed for folder contracts. It also
                   // yields notUpdatedItems for forced replacements.
                   var itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(_fieldReferencedFolders, data.ReferencedFolders, out notUpdatedItems);
          
                   foreach (var kv in data.ReferencedFolders)
                   {
                      var key = kv.Key;
                      // The folder is resolved before the key checks, so every received folder
                      // gets a session proxy even when its entry is not changed.
                      var value = ObjectInstanceHelper.GetOrCreateFolder(SessionInstance, kv.Value);

                      //Be sure to check if some data has really changed. Maybe it has not changed on server side at all. 
                      //Check if it is a new item in contrast to the local collection. 
                      if (!_fieldReferencedFolders.ContainsKey(key))
                      {
                         // A key that is not yet present is added directly.
                         _fieldReferencedFolders.AddInternal(key, value);
                      }
                      else
                      {
                         //Check special case where objects with the same key have been removed and then added.
                         //This is handled as an 'update', but our generic code thinks, that the item is already part of the collection.
                         //Such a scenario occurs at least on board length change. Please refer to
                         //BoardHostProxyBiz.CheckForMachineSpecificProperties() and BoardHostProxyBiz.ValidateReferencesInMachine().
					
                         if(notUpdatedItems.ContainsKey(key))
                         {
                            // Forced replacement of an existing key, as for referenced objects.
                            _fieldReferencedFolders.RemoveInternal(key);
                            _fieldReferencedFolders.AddInternal(key, value);
                         }
                      }
                   }

                   // Finally remove all items which shall be removed (item was part of the deserialized collection).
                   foreach (var itemToBeRemoved in itemsToBeRemoved)
                   {
                      // Only the keys are needed to remove entries. The values are used in the
                      // next loop.
                      _fieldReferencedFolders.RemoveInternal(itemToBeRemoved.Key);
                   }

                   // Update parents after collection has been updated.
                   foreach (var item in itemsToBeRemoved)
                   {
                      // Null values are skipped because both calls below are made on the removed
                      // folder itself.
                      if ( item.Value != null)
                      {
                         // Each removed folder gets SetParent with the folder dictionary and is
                         // added to its sub-object cache. This runs after every removal has
                         // finished.
                         item.Value.SetParent(_fieldReferencedFolders, false, true);
                         item.Value.AddToServerObjectSubObjectCache(_fieldReferencedFolders);
                      }
                   }
                }
                else
                {
                   _fieldReferencedFolders.ClearInternal();
                }
             }

             // On the first load of external links, resource objects get a list proxy without
             // association id or handlers. Others subscribe five handlers, swap and move included,
             // because the server exposes those operations for this list.
             if ( _fieldExternalLinks == null)
             {
                if (IsResourceObject)
                {
                   _fieldExternalLinks = new ListProxy<ExternalLink>(
                      SessionInstance,
                      this,
                      false,
                      false);
                }
                else
                {
                   // Non-resource list proxy bound to the external-links association.
                   _fieldExternalLinks = new ListProxy<ExternalLink>(
                      SessionInstance,
                      this,
                      AssociationId.MultiLineJob_m_spExternalLinks,
                      false,
                      false);

                   // Hint: If you use this event make sure it is synchronous.
                   _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                   _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                   _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                   _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                   _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                }

                // A null list from the server leaves the new list proxy empty.
                if (data.ExternalLinks != null)
                {
                   foreach (var element in data.ExternalLinks)
                   {
                      // Each link proxy is created with the list proxy as its parent. The stream,
                      // by contrast, has this job as its parent.
                      var valueCorrectType = ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(
                         SessionInstance, 
                         element, 
                         _fieldExternalLinks,
                         AssociationId.MultiLineJob_m_spExternalLinks, 
                         false);
                      // Items are added in the order received, each with -1 as the second
                      // argument.
                      _fieldExternalLinks.AddInternal(valueCorrectType, -1);
                   }
                }
             }
             else
             {
                // If data is empty, we are finished.
                if (data.ExternalLinks != null)
                {
                   // Set and check oids of collection items:                                    
                   // Useless to assume that an item with the same oid is still the same.
                   // Also it is useless to assume that the last item has 
                   // the oid with the highest number.

                   // Remember index to adress the actual collection. 
                   Dictionary<long, ExternalLink> indexesAndItemsToKeep = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);

                   // Create new collection with items of received data.
                   var itemsOfNewCollection = new List<ExternalLink>(data.ExternalLinks.Count);
                   // indexOfDataPair is the position in the received list and the key into
                   // indexesAndItemsToKeep, which maps new positions to local links that are kept.
                   // Example: three received links with {0: A, 2: C} reuse and reload A and C at
                   // positions 0 and 2, create a new link at position 1, and give [A, new, C].
                   int indexOfDataPair = 0; 
                   foreach (var itemOfNewData in data.ExternalLinks)			
                   {
                      // Each position yields exactly one item, so the new list has as many entries
                      // as the received data.
                      ExternalLink item = null;
                      // If collection already contains item found by its oid then use it.
                      if (indexesAndItemsToKeep.ContainsKey(indexOfDataPair))
                      {
                         item = indexesAndItemsToKeep[indexOfDataPair];
                         // A kept link is refreshed in place from the received data at its new
                         // position.
                         item.LoadData(itemOfNewData);
                      }
                      else
                      {
                         // Otherwise create a new one.
                         item = ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(
                            SessionInstance, 
                            itemOfNewData, 
                            _fieldExternalLinks,
                            AssociationId.MultiLineJob_m_spExternalLinks, 
                            false);
                      }
                      // Items are collected first and applied together below.
                      itemsOfNewCollection.Add(item);
                      indexOfDataPair++;
                   }

                   // SyncInternal receives the complete new order in one call instead of
                   // item-by-item changes.
                   _fieldExternalLinks.SyncInternal(itemsOfNewCollection);
                }
                // Otherwise delete all items in local collection.
                else
                {
                   _fieldExternalLinks.ClearInternal();
                }
             }

            // Object type, completion hook and IsLoaded are set last, after every field and
            // collection has been reconciled.
            UpdateObjectType(ObjectType.MultiLineJob);
            OnLoadDataComplete(data);
            IsLoaded = true;
         }
      }
      /// <summary>
      /// Reloads by the current oid in a single attempt: no alive check and no retry. Any
      /// exception, transport ones included, is logged and rethrown.
      /// </summary>
      internal override void ReloadInitialize()
      {
         try
         {
            lock ( LockObject)
            {
               // The lock covers both the server call and LoadData, so no other thread sees the
               // proxy between fetch and merge.
               Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultiLineJob data = GetChannel().LoadNi_Long(OID_Long);
               LoadData(data);
               this.SessionInstance.IsServiceAlive = true;
            }
         }
         catch ( Exception exc)
         {
            Logger.DoLog( "MultiLineJob.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exc);
            throw;
         }
      }

      /// <summary>
      /// Public refresh from the server by the current oid, using the usual retry loop. LoadData
      /// merges the result into the existing collections. A resource object that is already loaded
      /// stays unchanged, because LoadData returns early.
      /// </summary>
      public override void Reload()
      {
         using (new Log4NetRuntimeContextScope("Reload"))
         {
            int nTry = 0;
            lock (LockObject)
            {
               while (nTry < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
                        continue;
                     }

                     // The oid is read at call time, so an oid remapped by an earlier LoadData is
                     // used.
                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultiLineJob data = GetChannel().LoadNi_Long(OID_Long);
                     LoadData(data);
                     SessionInstance.IsServiceAlive = true;
                     return;
                  }
                  catch (CommunicationException exc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                  }
                  catch (SocketException exc)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref nTry, exc, SessionInstance);
                  }
                  catch (Exception exc)
                  {
                     Logger.DoLog("MultiLineJob.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                     throw;
                  }
               } //while
            }
         } //using
      }
      #endregion

      #region public properties

      /// <summary>
      /// Read-only. LoadData and notifications replace the stream proxy, so an instance read
      /// earlier may no longer be the current one.
      /// </summary>
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains the data stream.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
      public StreamWrapper OptimizerStream
      {
         get
         {
            return _fieldOptimizerStream;
         }
      }

      /// <summary>
      /// Null until the first LoadData, after which the same dictionary instance is kept across
      /// reloads. For non-resource objects, changes made through it are forwarded to the server by
      /// the comment handlers.
      /// </summary>
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]

      // Key: int
      [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
      // Value: string
      [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
      public DictionaryProxy<int, string> Comments
      {
         get
         {
            return _fieldComments;
         }
      }

      /// <summary>
      /// Same lifetime as Comments. Values may be null for object types that LoadData does not
      /// resolve.
      /// </summary>
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection of referenced Objects")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]

      // Key: string
      [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ReferableNamedObjectReferenceCollection_Token1)]
      // Value: ReferableNamedObject
      [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ReferableNamedObject", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ReferableNamedObjectReferenceCollection_Token2)]
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
      public DictionaryProxy<string, IReferableNamedObject> ReferencedObjects
      {
         get
         {
            return _fieldReferencedObjects;
         }
      }

      /// <summary>
      /// Same lifetime as Comments. Folder proxies come from the session's folder helper.
      /// </summary>
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection of references to folders.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]

      // Key: string
      [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FolderReferenceCollection_Token1)]
      // Value: Folder
      [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Folder", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ServerObject, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FolderReferenceCollection_Token2)]
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
      public DictionaryProxy<string, Folder> ReferencedFolders
      {
         get
         {
            return _fieldReferencedFolders;
         }
      }

      /// <summary>
      /// Same lifetime as Comments. The list instance is kept across reloads, and its order is
      /// synchronized from the server data.
      /// </summary>
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
      [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
      public ListProxy<ExternalLink> ExternalLinks
      {
         get
         {
            return _fieldExternalLinks;
         }
      }
      #endregion

      #region private methods;

      #region client proxy methods

      /// <summary>
      /// Gets the service channel for the IMultiLineJob contract from the session manager on every
      /// call. Every remote call in this class therefore goes through the session this proxy
      /// belongs to.
      /// </summary>
      private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMultiLineJob GetChannel()
      {
         return SessionManager.GetChannel< Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMultiLineJob >( "IMultiLineJob", SessionInstance);
      }

      /// <summary>
      /// Explicit IProxy implementation that returns the same channel object.
      /// </summary>
      object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
      {
         return GetChannel();
      }

      #endregion

      #region collection methods

      /// <summary>
      /// Sends a new comment to the server. This is the only handler whose return value comes from
      /// the server, the long returned by CommentsAdd2_Long. Every other handler returns -1.
      /// </summary>
      private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
         {
            long nResult = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  // Key and value are cast from the untyped event arguments. A key that is not an
                  // int, or a value of another type than string, throws InvalidCastException
                  // before the server is called.
                  nResult = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
               }

               // Commit follows the lock. A failing server call skips it, and the scope is
               // disposed without Commit.
               txscope.Commit();
            }

            return nResult;
         }
      }

      /// <summary>
      /// Removes a comment by its int key on the server. The result stays -1.
      /// </summary>
      private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
         {
            long nResult = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().CommentsRemove_Long(OID_Long,(int)args.Key);
               }
               txscope.Commit();
            }

            return nResult;
         }
      }

      /// <summary>
      /// Clears all comments of this job on the server. The result stays -1.
      /// </summary>
      private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
         {
            long nResult = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().CommentsClear_Long(OID_Long);
               }

               txscope.Commit();
            }

            return nResult;
         }
      }

      /// <summary>
      /// Adds a reference on the server using the key and the referenced object's oid.
      /// ValidateObjectSessionInstances runs before the lock, so the value's session is checked
      /// before any server call.
      /// </summary>
      private long OnReferencedObjectsAdding(object sender, DictionaryChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnReferencedObjectsAdding"))
         {
            long nResult = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               ValidateObjectSessionInstances(args.Value);
               lock (LockObject)
               {
                  // Only the oid of the referenced object is sent, not its data.
                  GetChannel().ReferencedObjectsAdd_Long(OID_Long, (string)args.Key, ((IReferableNamedObject)args.Value).OID_Long);
               }

               txscope.Commit();
            }

            return nResult;
         }
      }

      /// <summary>
      /// Removes a reference on the server by its string key.
      /// </summary>
      private long OnReferencedObjectsRemoving(object sender, DictionaryChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnReferencedObjectsRemoving"))
         {
            long nResult = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().ReferencedObjectsRemove_Long(OID_Long,(string)args.Key);
               }
               txscope.Commit();
            }

            return nResult;
         }
      }

      /// <summary>
      /// Clears all references of this job on the server.
      /// </summary>
      private long OnReferencedObjectsClearing(object sender, DictionaryChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnReferencedObjectsClearing"))
         {
            long nResult = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().ReferencedObjectsClear_Long(OID_Long);
               }

               txscope.Commit();
            }

            return nResult;
         }
      }

      /// <summary>
      /// Adds a folder reference by key and folder oid, after the same session check as for
      /// referenced objects.
      /// </summary>
      private long OnReferencedFoldersAdding(object sender, DictionaryChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnReferencedFoldersAdding"))
         {
            long nResult = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               ValidateObjectSessionInstances(args.Value);
               lock (LockObject)
               {
                  GetChannel().ReferencedFoldersAdd_Long(OID_Long, (string)args.Key, ((Folder)args.Value).OID_Long);
               }

               txscope.Commit();
            }

            return nResult;
         }
      }

      /// <summary>
      /// Removes a folder reference on the server by its key.
      /// </summary>
      private long OnReferencedFoldersRemoving(object sender, DictionaryChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnReferencedFoldersRemoving"))
         {
            long nResult = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().ReferencedFoldersRemove_Long(OID_Long,(string)args.Key);
               }
               txscope.Commit();
            }

            return nResult;
         }
      }

      /// <summary>
      /// Clears all folder references of this job on the server.
      /// </summary>
      private long OnReferencedFoldersClearing(object sender, DictionaryChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnReferencedFoldersClearing"))
         {
            long nResult = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().ReferencedFoldersClear_Long(OID_Long);
               }

               txscope.Commit();
            }

            return nResult;
         }
      }

      /// <summary>
      /// Adds an external link by its oid only. No position is sent.
      /// </summary>
      private long OnExternalLinksAdding(object sender, ListChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
         {
            long nResult = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               ValidateObjectSessionInstances(args.Item);
               lock (LockObject)
               {
                  GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
               }

               txscope.Commit();
            }

            return nResult;
         }
      }

      /// <summary>
      /// Sends the link's position, not its oid. IndexOf looks the link up in ExternalLinks when
      /// the handler runs, so the value depends on that list's order at that moment.
      /// </summary>
      private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
         {
            long nResult = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().ExternalLinksRemove_Long(OID_Long,ExternalLinks.IndexOf((ExternalLink) args.Item));
               }
               txscope.Commit();
            }

            return nResult;
         }
      }

      /// <summary>
      /// Clears all external links of this job on the server.
      /// </summary>
      private long OnExternalLinksClearing(object sender, ListChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
         {
            long nResult = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().ExternalLinksClear_Long(OID_Long);
               }

               txscope.Commit();
            }

            return nResult;
         }
      }

      /// <summary>
      /// Value1 and Value2 are passed unchanged to ExternalLinksSwap_Long.
      /// </summary>
      private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
         {
            long nResult = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().ExternalLinksSwap_Long(OID_Long,args.Value1, args.Value2);
               }

               txscope.Commit();
            }

            return nResult;
         }
      }

      /// <summary>
      /// Value1 and Value2 are passed unchanged to ExternalLinksMove_Long.
      /// </summary>
      private long OnExternalLinksMoving(object sender, ListChangeArgs args)
      {
         using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
         {
            long nResult = -1;
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope txscope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
               lock (LockObject)
               {
                  GetChannel().ExternalLinksMove_Long(OID_Long,args.Value1, args.Value2);
               }

               txscope.Commit();
            }

            return nResult;
         }
      }

      #endregion

      #region notification

      /// <summary>
      /// Applies a server notification that a sub-object was created, choosing the target field by
      /// association id.
      /// </summary>
      internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
      {
         switch ((AssociationId)notificationCreate.AID_Int)
         {
            case AssociationId.MultiLineJob_m_spOptimizerStream:
               // A new stream proxy is made only when none exists or the current one has oid 0. An
               // existing stream with another oid is kept.
               if ((_fieldOptimizerStream == null) || (_fieldOptimizerStream.OID_Long == 0))
               {
                  _fieldOptimizerStream = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< StreamWrapper>(SessionInstance, notificationCreate, this);
               }
               break;


            // Collection notifications are passed on to the collection proxy. These fields are
            // dereferenced, so they must exist, which holds once LoadData has run.
            case AssociationId.MultiLineJob_m_spComments:
               {
                  _fieldComments.ProcessCreateNotification(notificationCreate);                  
               }
               break;
            case AssociationId.MultiLineJob_m_spReferencedObjects:
               {
                  _fieldReferencedObjects.ProcessCreateNotification(notificationCreate);                  
               }
               break;
            case AssociationId.MultiLineJob_m_spReferencedFolders:
               {
                  _fieldReferencedFolders.ProcessCreateNotification(notificationCreate);                  
               }
               break;
            case AssociationId.MultiLineJob_m_spExternalLinks:
               {
                  _fieldExternalLinks.ProcessCreateNotification(notificationCreate);                  
               }
               break;
            // Associations not listed here go to the customizable hook.
            default:
               OnCustomProcessCreateNotification(notificationCreate);
               break;
         }
      }

      /// <summary>
      /// Handles the deletion of a sub-object by oid and returns true at the first owner that
      /// claims it. The order is stream, comments, referenced objects, referenced folders, external
      /// links, then the custom hook.
      /// </summary>
      internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
      {
         if (_fieldOptimizerStream != null && (_fieldOptimizerStream).OID_Long == nDeleteSubObjectOid)
         {
            // The stream is detached from the named server parent, if there is one, before the
            // field is cleared.
            if (ServerParentNamed != null)
            {
               ServerParentNamed.RemoveSubObject(_fieldOptimizerStream);
            }
            _fieldOptimizerStream = null;
            return true;
         }
         // Each collection reports whether the oid belonged to it, and a true result stops the
         // chain.
         if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
         {         
            return true;
         }
         if (_fieldReferencedObjects.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
         {         
            return true;
         }
         if (_fieldReferencedFolders.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
         {         
            return true;
         }
         if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
         {         
            return true;
         }
         // Reached only when no field claimed the oid.
         return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
      }

      /// <summary>
      /// Each packet is processed separately with its own version. Only the optimizer stream
      /// property is handled here, and every other property id goes to the custom hook.
      /// </summary>
      internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
      {
         foreach (var updatePacket in notificationUpdate.Packets)
         {
            int nNotificationVersion = updatePacket.Version;

            switch ((PropertyId)updatePacket.PropertyId_Int)
            {

               case PropertyId.MultiLineJob_OptimizerStream:
                  // SetVersionAndUpdate receives the field by reference, so it can replace the
                  // stream according to the packet's version.
                  SetVersionAndUpdate(PropertyId.MultiLineJob_OptimizerStream, nNotificationVersion, ref _fieldOptimizerStream, (StreamWrapper)updatePacket.NewValue);
                  break;
               default:
                  OnCustomProcessUpdateNotification(updatePacket);
                  break;
            }
         }
      }

      #endregion

      #region server proxy methods

      /// <summary>
      /// The obsolete int overloads widen to long, which loses nothing, and call the long version.
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObject(int nOid)
      {
         return FindObject((long) nOid);
      }

      /// <summary>
      /// Logging wrapper around InternalFindObject. The start message is written only when debug
      /// logging is on, but the result message is always written in finally, also when an exception
      /// is rethrown. In that case returnObject is still null, and the message reports that nothing
      /// was found.
      /// </summary>
      public override IObject FindObject(long nOid)
      {
         IObject returnObject = null;

         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
         }
         try
         {
           returnObject = InternalFindObject(nOid);
         }
         catch (Exception exc)
         {
            Logger.DoLog("MultiLineJob.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
            throw;
         }
         finally
         {
            if (returnObject != null)
            {
               Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, ToString());
            }
            else
            {
               Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid,ToString());
            }
         }

         return returnObject;
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindObjectDeep(int nOid)
      {
         return FindObjectDeep((long) nOid);
      }

      /// <summary>
      /// Same wrapper for the deep search, run inside a log context scope.
      /// </summary>
      public override IObject FindObjectDeep(long nOid)
      {
         using (new Log4NetRuntimeContextScope("FindObjectDeep"))
         {
            IObject returnObject = null;

            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try
            {
               returnObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
               Logger.DoLog("MultiLineJob.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
               throw;
            }
            finally
            {
               if (returnObject != null)
               {
                  Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, ToString());
               }
               else
               {
                  Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
               }
            }

            return returnObject;
         }
      }

      /// <summary>
      /// Throws ArgumentNullException before any logging when the target dictionary is null.
      /// Otherwise it fills the dictionary through InternalGetChildServerObjects and logs the final
      /// count, which includes entries the caller added beforehand.
      /// </summary>
      public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary< ServerObjectBase, int > dictServerObjects)
      {
         using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
         {
            if (dictServerObjects == null)
            {
               throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            try
            {
               InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
               Logger.DoLog("MultiLineJob.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
               throw;
            }
            finally
            {
               Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
         }
      }

      /// <summary>
      /// Null-checked wrapper with no start or result logging. Exceptions are logged and rethrown.
      /// </summary>
      public override void GetChildSubObjects(List<IObject> childObjects)
      {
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
            Logger.DoLog("MultiLineJob.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
            throw;
         }
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject FindServerObject(int nServerObjectId)
      {
         return FindServerObject((long)nServerObjectId);
      }

      /// <summary>
      /// Logging wrapper for InternalFindServerObject, with the same start and finally messages as
      /// FindObject.
      /// </summary>
      public override IObject FindServerObject(long nServerObjectId)
      {
         IObject returnObject = null;

         if (Logger.IsDebugEnabled)
         {
            Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
         }
         try
         {
            returnObject =  InternalFindServerObject(nServerObjectId);
         }
         catch (Exception exc)
         {
            Logger.DoLog("MultiLineJob.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
            throw;
         }
         finally
         {
            if (returnObject != null)
            {
               Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, ToString());
            }
            else
            {
               Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
            }
         }

         return returnObject;
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool IsReferencedInHierarchy(int nOid)
      {
         return IsReferencedInHierarchy((long) nOid);
      }

      /// <summary>
      /// Logging wrapper for InternalIsReferencedInHierarchy. The finally message logs false when
      /// an exception occurs, because bReturn has not been set.
      /// </summary>
      public override bool IsReferencedInHierarchy(long nOid)
      {
         using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
         {
            bool bReturn = false;

            if (Logger.IsDebugEnabled)
            {
               Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try
            {
               bReturn =  InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
               Logger.DoLog("MultiLineJob.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
               throw;
            }
            finally
            {
               Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, ToString());
            }

            return bReturn;
         }
      }

      #endregion

      #endregion

      #region IUndo implementation

      /// <summary>
      /// Uses only the first property of the operation. Its value passes through OnCustomUndo and
      /// is written back to the same UndoProperty, and no field of this class is set here.
      /// </summary>
      void IUndo.Undo(UndoOperation operation)
      {
         UndoProperty property = operation[0];
         PropertyId id = property.Id;
         object value = property.Value;
         value = OnCustomUndo(id, value);
         property.Value = value;
      }
      #endregion

      #region Find methods for server object hierarchies

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObject(int nOid)
      {
         return InternalFindObject((long) nOid);
      }

      /// <summary>
      /// Returns this object for its own oid. Any other oid is left to InternalFindSubObject.
      /// </summary>
      public override IObject InternalFindObject(long nOid)
      {
         try
         {
            if (OID_Long == nOid)
            {
               return this;
            }

            return InternalFindSubObject(nOid);
         }
         catch (Exception exc)
         {
            Logger.DoLog("MultiLineJob.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
            throw;
         }
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObjectDeep(int nOid)
      {
         return InternalFindObjectDeep((long) nOid);
      }

      /// <summary>
      /// Depth-first search in a fixed order: this object, stream, comments, referenced objects,
      /// referenced folders, external links, then OnInternalFindObjectDeep. Each child is matched
      /// on its own oid before its subtree is searched, and the first match wins.
      /// </summary>
      public override IObject InternalFindObjectDeep(long nOid)
      {
         try
         {
            IObject value = null;

            if (OID_Long == nOid)
            {
               return this;
            }
            if (_fieldOptimizerStream != null)
            {
               if (_fieldOptimizerStream.OID_Long == nOid)
               {
                  return _fieldOptimizerStream;
               }
               // The stream is searched through the internal interface, so the search stays free
               // of the public wrappers' logging.
               value = ((InternalIObject)_fieldOptimizerStream).InternalFindObjectDeep(nOid);
               if (value != null)
               {
                  return value;
               }
            }
            if (_fieldComments != null)
            {
               if (_fieldComments.OID_Long == nOid)
               {
                  return _fieldComments;
               }
               value = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
               if (value != null)
               {
                  return value;
               }
            }
            if (_fieldReferencedObjects != null)
            {
               if (_fieldReferencedObjects.OID_Long == nOid)
               {
                  return _fieldReferencedObjects;
               }
               value = ((InternalIObject)_fieldReferencedObjects).InternalFindObjectDeep(nOid);
               if (value != null)
               {
                  return value;
               }
            }
            if (_fieldReferencedFolders != null)
            {
               if (_fieldReferencedFolders.OID_Long == nOid)
               {
                  return _fieldReferencedFolders;
               }
               value = ((InternalIObject)_fieldReferencedFolders).InternalFindObjectDeep(nOid);
               if (value != null)
               {
                  return value;
               }
            }
            if (_fieldExternalLinks != null)
            {
               if (_fieldExternalLinks.OID_Long == nOid)
               {
                  return _fieldExternalLinks;
               }
               value = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
               if (value != null)
               {
                  return value;
               }
            }
            // The hook is asked only when no field matched, and its result, null included, is
            // returned as is.
            value = OnInternalFindObjectDeep(nOid);
            return value;
         }
         catch (Exception exc)
         {
            Logger.DoLog("MultiLineJob.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
            throw;
         }
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindServerObject(int nServerObjectId)
      {
         return InternalFindServerObject((long) nServerObjectId);
      }

      /// <summary>
      /// Unlike the deep search, children are not compared on their own oid. Each child's
      /// InternalFindServerObject decides, in the same order, before the custom hook is asked.
      /// </summary>
      public override IObject InternalFindServerObject(long nServerObjectId)
      {
         try
         {
            IObject value = null;

            if (OID_Long == nServerObjectId)
            {
               return this;
            }
            if (_fieldOptimizerStream != null)
            {
               value = ((InternalIObject)_fieldOptimizerStream).InternalFindServerObject(nServerObjectId);
               if (value != null)
               {
                  return value;
               }
            }
            if (_fieldComments != null)
            {
               value = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
               if (value != null)
               {
                  return value;
               }
            }
            if (_fieldReferencedObjects != null)
            {
               value = ((InternalIObject)_fieldReferencedObjects).InternalFindServerObject(nServerObjectId);
               if (value != null)
               {
                  return value;
               }
            }
            if (_fieldReferencedFolders != null)
            {
               value = ((InternalIObject)_fieldReferencedFolders).InternalFindServerObject(nServerObjectId);
               if (value != null)
               {
                  return value;
               }
            }
            if (_fieldExternalLinks != null)
            {
               value = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
               if (value != null)
               {
                  return value;
               }
            }
            value = OnInternalFindServerObject(nServerObjectId);
            return value;
         }
         catch (Exception exc)
         {
            Logger.DoLog("MultiLineJob.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
            throw;
         }
      }

      /// <summary>
      /// Collects the server objects below this job into the dictionary, together with their
      /// hierarchy level.
      /// </summary>
      public override void InternalGetChildServerObjects(
          bool bOnlyIncludeLoaded,
          int nHierarchyLevel, 
          Dictionary< ServerObjectBase, int > dictServerObjects)
      {
         try
         {
            // The level is raised once here, so all direct children are visited with the same
            // value. A call with level 0 passes 1 to each child and to the hook.
            nHierarchyLevel++;
            
            // Children that are resource objects are skipped.
            if ( ( _fieldOptimizerStream != null) && !_fieldOptimizerStream.IsResourceObject)
            {
               ((InternalIObject)_fieldOptimizerStream).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if ( ( _fieldComments != null) && !_fieldComments.IsResourceObject)
            {
               ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if ( ( _fieldReferencedObjects != null) && !_fieldReferencedObjects.IsResourceObject)
            {
               ((InternalIObject)_fieldReferencedObjects).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if ( ( _fieldReferencedFolders != null) && !_fieldReferencedFolders.IsResourceObject)
            {
               ((InternalIObject)_fieldReferencedFolders).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if ( ( _fieldExternalLinks != null) && !_fieldExternalLinks.IsResourceObject)
            {
               ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            // The hook receives the already raised level as well.
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
         }
         catch (Exception exc)
         {
            Logger.DoLog("MultiLineJob.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
            throw;
         }
      }

      /// <summary>
      /// Collects sub-objects. Children that are resource objects or named objects are skipped, so
      /// only unnamed sub-objects are walked.
      /// </summary>
      public override void InternalGetChildSubObjects(List< IObject> childObjects)
      {
         try
         {
            if ( ( _fieldOptimizerStream != null) && !_fieldOptimizerStream.IsResourceObject && !_fieldOptimizerStream.IsNamedObject)
            {
               ((InternalIObject)_fieldOptimizerStream).InternalGetChildSubObjects(childObjects);
            }

            if ( ( _fieldComments != null) && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
            {
               ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
            }

            if ( ( _fieldReferencedObjects != null) && !_fieldReferencedObjects.IsResourceObject && !_fieldReferencedObjects.IsNamedObject)
            {
               ((InternalIObject)_fieldReferencedObjects).InternalGetChildSubObjects(childObjects);
            }

            if ( ( _fieldReferencedFolders != null) && !_fieldReferencedFolders.IsResourceObject && !_fieldReferencedFolders.IsNamedObject)
            {
               ((InternalIObject)_fieldReferencedFolders).InternalGetChildSubObjects(childObjects);
            }

            if ( ( _fieldExternalLinks != null) && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
            {
               ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
            }
            // The hook runs after all fields, so its entries follow theirs in childObjects.
            OnInternalGetChildSubObjects(childObjects);
         }
         catch (Exception exc)
         {
            Logger.DoLog("MultiLineJob.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
            throw;
         }
      }

      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool InternalIsReferencedInHierarchy(int nOid)
      {
         return InternalIsReferencedInHierarchy((long) nOid);
      }

      /// <summary>
      /// Returns true when the oid is this job, a direct child, or anything under a child. The
      /// check follows the same order as the deep search before OnInternalIsReferencedInHierarchy
      /// is asked.
      /// </summary>
      public override bool InternalIsReferencedInHierarchy(long nOid)
      {
         try
         {
            if (OID_Long == nOid)
            {
               return true;
            }

            if (_fieldOptimizerStream != null)
            {
               if (_fieldOptimizerStream.OID_Long == nOid)
               {
                  return (true);
               }

               if (((InternalIObject)_fieldOptimizerStream).InternalIsReferencedInHierarchy(nOid))
               {
                  return (true);
               }
            }

            if (_fieldComments != null)
            {
               if (_fieldComments.OID_Long == nOid)
               {
                  return (true);
               }

               if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
               {
                  return (true);
               }
            }

            if (_fieldReferencedObjects != null)
            {
               if (_fieldReferencedObjects.OID_Long == nOid)
               {
                  return (true);
               }

               if (((InternalIObject)_fieldReferencedObjects).InternalIsReferencedInHierarchy(nOid))
               {
                  return (true);
               }
            }

            if (_fieldReferencedFolders != null)
            {
               if (_fieldReferencedFolders.OID_Long == nOid)
               {
                  return (true);
               }

               if (((InternalIObject)_fieldReferencedFolders).InternalIsReferencedInHierarchy(nOid))
               {
                  return (true);
               }
            }

            if (_fieldExternalLinks != null)
            {
               if (_fieldExternalLinks.OID_Long == nOid)
               {
                  return (true);
               }

               if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
               {
                  return (true);
               }
            }

            return OnInternalIsReferencedInHierarchy(nOid);
         }
         catch (Exception exc)
         {
            Logger.DoLog("MultiLineJob.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
            throw;
         }
      }
      #endregion
   }
}
