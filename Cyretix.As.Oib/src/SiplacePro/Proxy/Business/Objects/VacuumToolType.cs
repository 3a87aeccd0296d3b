/*
 * Client-side proxy for one vacuum tool type object that lives on a remote service. It creates or
 * loads that object through a service channel and keeps local copies of its two sizes and of its
 * comments and external-link collections. Property sets and collection edits are sent on to the
 * server. Every way of building or refreshing the proxy ends in LoadData, which maps temporary
 * OIDs, registers the proxy in the session's object cache and reconciles the collection proxies
 * with the incoming data. Most server calls run under a lock on LockObject inside a retry loop
 * bounded by the session's MaxNumberOfRetryAttempts. Notifications, undo and the tree-search
 * methods work on the same fields, so they expect LoadData to have built the collections first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel.Security;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   /// <summary>
   /// This class manages the attributes and behaviors of a single variation of the specified vacuum tool type.
   /// </summary>
   [Serializable]
   [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
   public sealed class VacuumToolType : ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
   {
      #region Member Variables

      /// <summary>
      /// Comment texts keyed by an int token. It stays null until the first LoadData builds it.
      /// Each entry also carries the server's collection-record OID, which is what later loads
      /// compare against to tell a kept entry from a replaced one.
      /// </summary>
      private DictionaryProxy<int, string> _fieldComments;
      /// <summary>
      /// Ordered list of external-link sub-objects. It stays null until the first LoadData. For a
      /// non-resource object, its change events are wired to the server-call handlers further down,
      /// so list edits reach the service.
      /// </summary>
      private ListProxy<ExternalLink> _fieldExternalLinks;
      /// <summary>
      /// The starting value matches the DefaultValue(250) on SizeX. Any LoadData that gets past its
      /// early return replaces it with the server's value.
      /// </summary>
      private double _fieldSizeX = 250d;
      /// <summary>
      /// The starting value matches the DefaultValue(100) on SizeY, and LoadData overwrites it the
      /// same way as the X size.
      /// </summary>
      private double _fieldSizeY = 100d;

      #endregion Member Variables

      #region IDeserializationCallback Members

      /// <summary>
      /// Runs after the binary formatter has rebuilt the whole object graph. The proxy therefore
      /// has to reattach itself to a session and to its parents, because neither link survives the
      /// serialized form.
      /// </summary>
      void IDeserializationCallback.OnDeserialization(object sender)
      {
         // The deserialized proxy is bound to the session the framework exposes for
         // deserialization, not to the session it had before it was serialized.
         SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
         // Only resource objects are put back into the cache, as static objects. Other
         // deserialized proxies are not cached here, and a null session skips registration
         // altogether.
         if (_session != null && IsResourceObject)
         {
            _session.ObjectCache.AddStaticObject(OID_Long, this);
         }

         // Parent links are restored last, after the session and cache registration above are in
         // place.
         SetParentsAfterDeserialization();
      }

      #endregion IDeserializationCallback Members

      #region Constructors

      /// <summary>
      /// Constructors are used to create instances of objects.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public VacuumToolType()
      {
         // The scope is opened before the lock and committed only after the lock is released. An
         // exception that escapes the loop skips Commit, so the scope is disposed without being
         // committed.
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            // The retry counter changes only inside the helpers, which receive it by ref. The
            // success branch never touches it and leaves the loop with break instead.
            int numOfRetries = 0;
            // Holding LockObject for the whole retry loop means no other locked member of this
            // proxy can run while the object is being created.
            lock (LockObject)
            {
               // The loop ends in one of three ways: a successful create (break), the counter
               // reaching MaxNumberOfRetryAttempts through the helpers, or a non-communication
               // exception that is rethrown. In the second case Commit still runs, but LoadData
               // never did.
               while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     //Make sure we will not reload the data if already loading
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        //Lets tickle the service to ensure we force creation 
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                     }
                     else
                     {
                        // With no folder argument, the new server object is created in the
                        // session's temporary folder for the VacuumToolType object type.
                        long tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.VacuumToolType).OID_Long;
                        // The server returns the data of the object it just created, and LoadData
                        // fills this proxy from it. That includes the OID and the cache
                        // registration.
                        LoadData(GetChannel().CreateFromFolder_Long(tempFolderOid));
                        //reset IsServiceAlive in case it was reset before this returned
                        SessionInstance.IsServiceAlive = true;
                        // Leaving here is the only way the loop stops after a successful server
                        // call.
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     // WCF communication failures are handed to the shared helper together with
                     // the counter, so one failed attempt can count toward the retry limit.
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException se)
                  {
                     // Socket failures get the same retry treatment as WCF communication failures.
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     // Any other exception type is logged and rethrown at once, with no retry.
                     // Because the rethrow leaves the using block, the scope is not committed.
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
            // Commit also runs when the loop ends because the retry count ran out. In that case
            // the proxy was never loaded and has no OID from the server.
            scope.Commit();
         }
      }

      /// <summary>
      /// Constructors are used to create instances of objects.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public VacuumToolType(Folder folder)
      {
         // Same create-and-load sequence as the parameterless constructor, except that the caller
         // chooses the folder.
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            int numOfRetries = 0;
            lock (LockObject)
            {
               while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     //Make sure we will not reload the data if already loading
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        //Lets tickle the service to ensure we force creation 
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                     }
                     else
                     {
                        // If folder is null, reading OID_Long throws NullReferenceException inside
                        // the try. The general catch logs and rethrows it, so no retry happens and
                        // nothing is committed.
                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        //reset IsServiceAlive in case it was reset before this returned
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
      }

      /// <summary>
      /// Constructors are used to create instances of objects.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public VacuumToolType(string strName, string strUserText)
      {
         // Same create sequence as the parameterless constructor, but the object gets a name and
         // user text at creation time.
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            int numOfRetries = 0;
            lock (LockObject)
            {
               while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     //Make sure we will not reload the data if already loading
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        //Lets tickle the service to ensure we force creation 
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                     }
                     else
                     {
                        // Without a folder argument, the named object is also created in the
                        // session's temporary folder for this type.
                        long tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.VacuumToolType).OID_Long;
                        // Name and user text go to the server in the create call itself, so no
                        // separate setter call or rollback entry is made for them.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderOid, strName, strUserText));
                        //reset IsServiceAlive in case it was reset before this returned
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
      }

      /// <summary>
      /// Constructors are used to create instances of objects.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public VacuumToolType(Folder folder, string strName, string strUserText)
      {
         // Create in a given folder with name and user text. A null folder fails inside the try,
         // is logged by the general catch and is rethrown without a commit.
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            int numOfRetries = 0;
            lock (LockObject)
            {
               while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     //Make sure we will not reload the data if already loading
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        //Lets tickle the service to ensure we force creation 
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                     }
                     else
                     {
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        //reset IsServiceAlive in case it was reset before this returned
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
      }

      /// <summary>
      /// Constructors are used to create instances of objects.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public VacuumToolType(Folder folder, string strName)
      {
         // Create in a given folder with a name only. Like the other folder overloads, a null
         // folder ends in the general catch.
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            int numOfRetries = 0;
            lock (LockObject)
            {
               while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     //Make sure we will not reload the data if already loading
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        //Lets tickle the service to ensure we force creation 
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                     }
                     else
                     {
                        // Uses the server's name-only create call. No user text is sent.
                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        //reset IsServiceAlive in case it was reset before this returned
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
      }

      /// <summary>
      /// Constructors are used to create instances of objects.
      /// </summary>
      public VacuumToolType(Session session)
         : base(session)
      {
         // base(session) runs before this body, so SessionInstance here is the session the caller
         // passed. The obsolete overloads, which pass no session, rely on whatever the base
         // class's parameterless constructor sets up.
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            int numOfRetries = 0;
            lock (LockObject)
            {
               while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     //Make sure we will not reload the data if already loading
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        //Lets tickle the service to ensure we force creation 
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                     }
                     else
                     {
                        // This session-aware overload still creates the object in that session's
                        // temporary folder for this type.
                        long tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.VacuumToolType).OID_Long;
                        LoadData(GetChannel().CreateFromFolder_Long(tempFolderOid));
                        //reset IsServiceAlive in case it was reset before this returned
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
      }

      /// <summary>
      /// Constructors are used to create instances of objects.
      /// </summary>
      public VacuumToolType(Folder folder, Session session)
         : base(session)
      {
         // Session-aware create in an explicit folder. Retry, lock and commit behave as in the
         // overloads above.
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            int numOfRetries = 0;
            lock (LockObject)
            {
               while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     //Make sure we will not reload the data if already loading
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        //Lets tickle the service to ensure we force creation 
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                     }
                     else
                     {
                        // The folder's OID is read inside the try, so a null folder surfaces
                        // through the logged general catch.
                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        //reset IsServiceAlive in case it was reset before this returned
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
      }

      /// <summary>
      /// Constructors are used to create instances of objects.
      /// </summary>
      public VacuumToolType(string strName, string strUserText, Session session)
         : base(session)
      {
         // Session-aware create in the session's temporary folder, with name and user text sent in
         // the create call.
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            int numOfRetries = 0;
            lock (LockObject)
            {
               while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     //Make sure we will not reload the data if already loading
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        //Lets tickle the service to ensure we force creation 
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                     }
                     else
                     {
                        // The temporary folder is looked up on every attempt, inside the try. A
                        // failure while looking it up is handled like a failure of the create
                        // call.
                        long tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.VacuumToolType).OID_Long;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderOid, strName, strUserText));
                        //reset IsServiceAlive in case it was reset before this returned
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
      }

      /// <summary>
      /// Constructors are used to create instances of objects.
      /// </summary>
      public VacuumToolType(Folder folder, string strName, string strUserText, Session session)
         : base(session)
      {
         // Session-aware create in an explicit folder, with name and user text.
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            int numOfRetries = 0;
            lock (LockObject)
            {
               while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     //Make sure we will not reload the data if already loading
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        //Lets tickle the service to ensure we force creation 
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                     }
                     else
                     {
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        //reset IsServiceAlive in case it was reset before this returned
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
      }

      /// <summary>
      /// Constructors are used to create instances of objects.
      /// </summary>
      public VacuumToolType(Folder folder, string strName, Session session)
         : base(session)
      {
         // Session-aware create in an explicit folder, with a name only.
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            int numOfRetries = 0;
            lock (LockObject)
            {
               while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     //Make sure we will not reload the data if already loading
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        //Lets tickle the service to ensure we force creation 
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                     }
                     else
                     {
                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        //reset IsServiceAlive in case it was reset before this returned
                        SessionInstance.IsServiceAlive = true;
                        break;
                     }
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
                  }
                  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
                  }
                  catch (Exception ex)
                  {
                     Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
      }

      /// <summary>
      /// constructors used from server framework 
      /// </summary>
      internal VacuumToolType(long nOid, Session session)
         : base(session)
      {
         // Wraps an object that already exists on the server, identified by its numeric OID. No
         // transaction scope is opened because nothing is created.
         Load(nOid);
      }

      /// <summary>
      /// constructors used from server framework 
      /// </summary>
      internal VacuumToolType(String strPath, Session session)
         : base(session)
      {
         // Wraps an existing server object found by path text instead of OID.
         Load(strPath);
      }

      /// <summary>
      /// constructors used from server framework 
      /// </summary>
      internal VacuumToolType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType data, Session session)
         : base(session)
      {
         // Builds the proxy straight from data the caller already holds, with no server call.
         // LoadObjects uses this for each object returned by its batch load.
         LoadData(data);
      }

      /// <summary>
      /// constructors used for proxy wrapper 
      /// </summary>
      internal VacuumToolType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
         : base(session)
      {
         // The hard cast throws InvalidCastException if the data is a named object of some other
         // type. This differs from LoadDataFromBase, which silently ignores data of the wrong
         // type.
         LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType)data);
      }

      /// <summary>
      /// Load objects with given ids 
      /// </summary>
      /// <param name="idsOfObjects">Ids of objects
      /// </param>

      internal static Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
      {
         // The result starts as the cache hits and later also holds the proxies built from the
         // batch load. The capacity is sized for the case where every requested id ends up in it.
         Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> objectsAlreadyLoaded = new Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
         // Stays null unless a server attempt succeeds. The check before the final loop depends on
         // that.
         Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType> loadedObjects = null;

         //Get all objects already loaded and exclude them from the list - this way we don't reload existing objects 
         int numOfRetries = 0;
         // Each id is checked against the session cache first, and only cached objects of this
         // proxy type are taken. Duplicate ids that are both cached would make Add throw, because
         // the dictionary key already exists.
         foreach (long oid in idsOfObjects)
         {
            VacuumToolType obj = session.ObjectCache.GetServerObject(oid) as VacuumToolType;
            if (obj != null)
            {
               objectsAlreadyLoaded.Add(oid, obj);
            }
         }

         // Cached ids are removed from the caller's own list, so the list passed in is changed by
         // this call. Remove drops only the first occurrence of each id.
         foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> o in objectsAlreadyLoaded)
         {
            idsOfObjects.Remove(o.Key);
         }

         // Worked example: for ids [5, 7, 9] with 7 cached, the result holds {7} and the list
         // becomes [5, 9]. If every id was cached, or the list was empty from the start, the
         // method returns here without any server call.
         if (idsOfObjects.Count == 0)
         {
            return objectsAlreadyLoaded;
         }
         // Same bounded retry loop as the constructors, but driven by the session parameter
         // because a static method has no SessionInstance. No lock or transaction scope is used.
         while (numOfRetries < session.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!session.IsServiceAlive && !session.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(session, ref numOfRetries);
               }
               else
               {

                  // One batch call fetches all remaining ids. The channel is obtained directly
                  // from SessionManager because the instance helper GetChannel is not available in
                  // a static method.
                  loadedObjects = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVacuumToolType>("IVacuumToolType", session).LoadMultiple(idsOfObjects);
                  //reset IsServiceAlive in case it was reset before this returned
                  session.IsServiceAlive = true;
                  break;
               }
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
               ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, session);
            }
            catch (System.Net.Sockets.SocketException se)
            {
               ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, session);
            }
            catch (Exception ex)
            {
               Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
               throw;
            }
         }

         //NOTE --> We need to have a check for null here, just in case of any errors, since we are
         //not throwing exceptions when we retry to load a certain number of times in the previous loop.
         //If all retries fail, the loadedObjects dictionary will be null.  To avoid a crash here in the
         //application, we have to ensure that the dictionary is not null.

         if (loadedObjects != null)
         {
            // Each returned entry becomes a new proxy through the data constructor. That
            // constructor runs LoadData, which also adds the proxy to the session cache.
            foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType> o in loadedObjects)
            {
               // Ids the server maps to null are skipped, so they simply do not appear in the
               // result. Callers must not expect one entry per requested id.
               if (o.Value != null)
               {
                  VacuumToolType obj = new VacuumToolType(o.Value, session);
                  objectsAlreadyLoaded.Add(o.Key, obj);
               }
            }
         }

         // Cached and newly loaded proxies come back together in one dictionary keyed by OID. If
         // every retry failed, the result holds only the cache hits.
         return objectsAlreadyLoaded;
      }

      #endregion Constructors

      #region Methods to invoke server methods and Load Data

      #region Load

      /// <summary>
      /// Load
      /// </summary>
      private void Load(long nOid)
      {
         // Fetches the existing server object by OID with the same lock-and-retry pattern, but
         // without a transaction scope because nothing is written.
         int numOfRetries = 0;
         lock (LockObject)
         {
            while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  //Make sure we will not reload the data if already loading
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     //Lets tickle the service to ensure we force creation 
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                  }
                  else
                  {
                     // LoadNi_Long returns the object's full data, and LoadData applies it to this
                     // proxy.
                     LoadData(GetChannel().LoadNi_Long(nOid));
                     //reset IsServiceAlive in case it was reset before this returned
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
               }
               catch (System.ServiceModel.CommunicationException ce)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException se)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
               }
               catch (Exception ex)
               {
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                  throw;
               }
            }
         }
      }

      #endregion Load

      #region Load Internal

      /// <summary>
      /// Load
      /// </summary>
      private void Load(String strPath)
      {
         // Same retry pattern as the OID overload, with the object located by path text.
         int numOfRetries = 0;
         lock (LockObject)
         {
            while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  //Make sure we will not reload the data if already loading
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     //Lets tickle the service to ensure we force creation 
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                  }
                  else
                  {
                     // Path-based fetch. If all retries are used up, the loop ends without
                     // LoadData having run.
                     LoadData(GetChannel().LoadNi(strPath));
                     //reset IsServiceAlive in case it was reset before this returned
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
               }
               catch (System.ServiceModel.CommunicationException ce)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException se)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
               }
               catch (Exception ex)
               {
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                  throw;
               }
            }
         }
      }

      #endregion Load Internal

      #region LoadDataFromBase

      /// <summary>
      /// LoadDataFromBase
      /// </summary>
      internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
      {
         // The conditional cast makes data of another type a silent no-op, and null is ignored the
         // same way.
         Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType dataObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType;
         if (dataObject != null)
         {
            LoadData(dataObject);
         }
      }

      #endregion LoadDataFromBase

      #region LoadData

      /// <summary>
      /// LoadData
      /// </summary>
      internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType data)
      {
         // All state changes below happen under LockObject. The constructors, Load and Reload
         // already hold this lock when they call in, and C# lock lets the same thread take it
         // again.
         lock (LockObject)
         {
            // data is used before any null check, so a null argument throws NullReferenceException
            // here.
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading VacuumToolType with OID: {0}", data.OID_Long);
            //Do not load Resource object that are already loaded
            if (IsLoaded && IsResourceObject)
            {
               // A resource object that is already loaded is never refreshed. Reload and
               // ReloadInitialize still call the server, but this return leaves every field as it
               // was.
               return;
            }

            // IsLoaded stays false while the fields are rebuilt and becomes true only after
            // OnLoadDataComplete. An exception part-way through leaves it false.
            IsLoaded = false;
            // A negative OID found in the session's MapOids is replaced by its mapped value before
            // it is used. For example, if the data carries -5 and MapOids[-5] is 1234, the proxy
            // and the data object both take OID 1234.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
               data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            // The OID is set before base.LoadData and before cache registration, so both see the
            // mapped value.
            SetOid(data.OID_Long);

            base.LoadData(data);
            // The proxy is registered in the cache before its collections are built, so it can
            // already be found by OID while they are being filled.
            SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

            ///////////////////////////////
            // Populate primitive fields //
            ///////////////////////////////
            _fieldSizeX = data.SizeX;
            // Both sizes are taken straight from the data, with no range check and no rollback
            // entry. Only the setters record rollback.
            _fieldSizeY = data.SizeY;
            ////////////////////////////
            // Create Composite Field //
            ////////////////////////////
            if (_fieldComments == null)
            {
               // A single false flag is passed into the dictionary proxy as its isMaster list. It
               // is built fresh each time the dictionary is created.
               List<bool> isMaster = new List<bool>();
               isMaster.Add(false);

               if (IsResourceObject)
               {
                  // Resource objects get a dictionary with no association id and no change
                  // handlers. Edits made through it do not reach the server through this class.
                  _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, isMaster);
               }
               else
               {
                  // Non-resource objects tie the dictionary to the comments association, and the
                  // three handlers send adds, removes and clears to the server.
                  _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.VacuumToolType_m_spComments, false, isMaster);
                  _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                  _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                  _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
               }
               // On the first load, every incoming record is added with its int key, its text and
               // its server record OID. A null Comments_CR_Long leaves the new dictionary empty.
               if (data.Comments_CR_Long != null)
               {
                  foreach (KeyValuePair<int, KeyValuePair<long, string>> val in data.Comments_CR_Long)
                  {
                     // AddInternal is used instead of Add, so filling the dictionary from server
                     // data does not raise DictionaryAdding and does not call the server again.
                     _fieldComments.AddInternal(val.Key, val.Value.Value, val.Value.Key);
                  }
               }
            }
            else
            {
               if (data.Comments_CR_Long != null)
               {
                  // Get Items NOT in the new list so they can be removed
                  List<int> itemsToRemove = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                  //Loop through all existing items and set key and value
                  foreach (KeyValuePair<int, KeyValuePair<long, string>> val in data.Comments_CR_Long)
                  {
                     // An entry is kept when the same key already holds the same record OID. For
                     // example, existing 1→rec10 and incoming 1→rec10 means nothing is done for
                     // key 1.
                     if (!_fieldComments.ContainsCollectionRecord(val.Key, val.Value.Key))
                     {
                        // Same key with a different record OID (existing 1→rec10, incoming
                        // 1→rec20): the old entry is removed and rec20 is added.
                        if (_fieldComments.ContainsKey(val.Key))
                        {
                           // The key is also taken out of itemsToRemove, so the final removal loop
                           // does not delete the entry that is about to be re-added under that
                           // key.
                           _fieldComments.RemoveInternal(val.Key);
                           itemsToRemove.Remove(val.Key);
                        }
                        //Add the new item
                        _fieldComments.AddInternal(val.Key, val.Value.Value, val.Value.Key);
                     }
                  }
                  // Remove the Items that shouldn't be there anymore
                  foreach (int oid in itemsToRemove)
                  {
                     // The keys still listed here were neither kept nor replaced by the incoming
                     // data, so they are dropped from the local dictionary only, not on the
                     // server.
                     _fieldComments.RemoveInternal(oid);
                  }
               }
               else
               {
                  // A null incoming record set clears the existing dictionary locally.
                  _fieldComments.ClearInternal();
               }
            }
            ////////////////////////////
            // Create Composite Field //
            ////////////////////////////
            if (_fieldExternalLinks == null)
            {
               if (IsResourceObject)
               {
                  // Resource objects get a list with no association id and no change handlers,
                  // just as for the comments dictionary.
                  _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
               }
               else
               {
                  // For non-resource objects, all five list events (add, remove, clear, swap and
                  // move) are wired to the handlers that make the matching server call.
                  _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.VacuumToolType_m_spExternalLinks, false, false);
                  _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                  _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                  _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                  _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                  _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
               }

               if (data.ExternalLinks != null)
               {
                  foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink objExternalLink in data.ExternalLinks)
                  {
                     // Each incoming link is fetched from the cache or created as a non-server
                     // sub-object tied to this list and its association id.
                     ExternalLink objType = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, objExternalLink, _fieldExternalLinks, AssociationId.VacuumToolType_m_spExternalLinks, false);
                     // -1L is passed as the record OID for each link. Unlike comments, links are
                     // matched later by position, not by record OID.
                     _fieldExternalLinks.AddInternal(objType, -1L);
                  }
               }
            }
            else
            {
               if (data.ExternalLinks != null)
               {
                  //Create a Dictionary object for existing objects in old list with key = old index
                  Dictionary<long, ExternalLink> existingOjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

                  //Now add the objects to the new list
                  List<ExternalLink> newList = new List<ExternalLink>(data.ExternalLinks.Count);
                  // Counts positions in the incoming list, starting at 0. It must advance once per
                  // incoming item to stay aligned with the lookup keys.
                  int newListIndex = 0;
                  foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink objExternalLink in data.ExternalLinks)
                  {
                     ExternalLink objType = null;
                     //Check if the list already has that object in old one. If so, reload the data into it
                     if (existingOjects.ContainsKey(newListIndex))
                     {
                        objType = existingOjects[newListIndex];
                        // A reused proxy is refreshed in place with the new data. References other
                        // code holds to it therefore stay valid.
                        objType.LoadData(objExternalLink);
                     }
                     else
                     {
                        // else get object from cache or create it
                        objType = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, objExternalLink, _fieldExternalLinks, AssociationId.VacuumToolType_m_spExternalLinks, false);
                     }
                     // newList follows the incoming order exactly, and SyncInternal then makes the
                     // live list match it.
                     newList.Add(objType);
                     newListIndex++;
                  }
                  // The list is synchronized in one call after the new order is complete. Items
                  // are not added or removed one at a time here.
                  _fieldExternalLinks.SyncInternal(newList);
               }
               else
               {
                  // A null incoming link list clears the existing list locally.
                  _fieldExternalLinks.ClearInternal();
               }
            }

            // The object type is set after the fields and collections, just before the completion
            // hook runs.
            UpdateObjectType(ObjectType.VacuumToolType);

            // The extension hook sees the fully rebuilt state. IsLoaded is still false while it
            // runs.
            OnLoadDataComplete(data);

            // Set last, so a loaded resource object takes the early return on any later LoadData.
            IsLoaded = true;
         }
      }

      #endregion LoadData

      #region ReloadInitialize
      /// <summary>
      /// ReloadInitialize
      /// </summary>
      internal override void ReloadInitialize()
      {
         // Unlike Reload, this makes a single attempt with no retry loop and no alive check. Any
         // exception is logged and rethrown.
         try
         {
            lock (LockObject)
            {
               // Refetches by the current OID, so the proxy must already have an OID from an
               // earlier load or create.
               Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType temp = GetChannel().LoadNi_Long(OID_Long);
               LoadData(temp);
               // A successful fetch marks the service as alive again.
               SessionInstance.IsServiceAlive = true;
            }
         }
         catch (Exception ex)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Use this method to reload the current object with data from the server. This method
      /// is useful when you are sure that the data has been changed on the server.
      /// </summary>
      public override void Reload()
      {
         // Fetches the object again by its current OID, using the same bounded retry pattern as
         // Load. For a resource object that is already loaded, LoadData returns early, so its
         // fields do not change.
         int numOfRetries = 0;
         lock (LockObject)
         {
            while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  //Make sure we will not reload the data if already loading
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     //Lets tickle the service to ensure we force creation 
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                  }
                  else
                  {
                     // The fresh data passes through LoadData, which reconciles the existing
                     // collection proxies rather than replacing them.
                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType data = GetChannel().LoadNi_Long(OID_Long);
                     LoadData(data);
                     //reset IsServiceAlive in case it was reset before this returned
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
               }
               catch (System.ServiceModel.CommunicationException ce)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException se)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
               }
               catch (Exception ex)
               {
                  Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                  throw;
               }
            }
         }
      }

      #endregion ReloadInitialize

      #region Collections / Server calls

      #region Comments

      /// <summary>
      /// Thid method is invoked when an object is added using the "Comments" property (e.g. VacuumToolType.Comments.Add(CommentCollection.Token1, CommentCollection.Token2)).
      /// </summary>

      private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
      {
         // -1 is what callers get if no record OID is assigned, but on success the server's return
         // value replaces it.
         long newCollectionRecordOid = -1;

         // Each comment edit is its own transaction scope, committed after the server call
         // returns. An exception from the call skips Commit.
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            lock (LockObject)
            {
               // Key and value are unboxed from the event arguments, so they must be a boxed int
               // and string or the cast throws. The server's new record OID is returned to the
               // dictionary proxy.
               newCollectionRecordOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
            }
            scope.Commit();
         }
         return newCollectionRecordOid;
      }

      /// <summary>
      /// Thid method is invoked when an object is removed using the "Comments" property (e.g. VacuumToolType.Comments.Remove(items[0])).
      /// </summary>

      private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
      {
         // Always returns -1, because removing a comment produces no new record.
         long newCollectionRecordOid = -1;

         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            lock (LockObject)
            {
               // The comment is removed on the server by its int key alone.
               GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
            }
            scope.Commit();
         }
         return newCollectionRecordOid;
      }

      /// <summary>
      /// Thid method is invoked when the "Comments" property is cleared (e.g. VacuumToolType.Comments.Clear()).
      /// </summary>

      private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
      {
         // Always returns -1. A clear takes no key or value from the arguments.
         long newCollectionRecordOid = -1;

         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            lock (LockObject)
            {
               // All comments of this object are cleared on the server by its OID.
               GetChannel().CommentsClear_Long(OID_Long);
            }
            scope.Commit();
         }
         return newCollectionRecordOid;
      }

      #endregion Comments


      #region ExternalLinks

      /// <summary>
      /// Thid method is invoked when an object is added using the "ExternalLinks" property (e.g. VacuumToolType.ExternalLinks.Add(ExternalLink)).
      /// </summary>

      private long OnExternalLinksAdding(object sender, ListChangeArgs args)
      {
         // Returns -1 even after a successful add, because the server call gives back no record
         // OID for links.
         long newCollectionRecordOid = -1;

         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            // The link's session is validated before the lock and server call. A failure here
            // skips the server call and leaves the scope uncommitted.
            ValidateObjectSessionInstances(args.Item);
            lock (LockObject)
            {
               // The server is told the link's OID, so the link must already have one when it is
               // added.
               GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
            }
            scope.Commit();
         }
         return newCollectionRecordOid;
      }

      /// <summary>
      /// Thid method is invoked when an object is removed using the "ExternalLinks" property (e.g. VacuumToolType.ExternalLinks.Remove(items[0])).
      /// </summary>

      private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
      {
         // Always returns -1 for removals.
         long newCollectionRecordOid = -1;

         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            lock (LockObject)
            {
               // The server removes by position, which is taken from the current list with IndexOf
               // when the event fires.
               GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
            }
            scope.Commit();
         }
         return newCollectionRecordOid;
      }

      /// <summary>
      /// Thid method is invoked when the "ExternalLinks" property is cleared (e.g. VacuumToolType.ExternalLinks.Clear()).
      /// </summary>

      private long OnExternalLinksClearing(object sender, ListChangeArgs args)
      {
         // Always returns -1 for clears.
         long newCollectionRecordOid = -1;

         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            lock (LockObject)
            {
               GetChannel().ExternalLinksClear_Long(OID_Long);
            }
            scope.Commit();
         }
         return newCollectionRecordOid;
      }

      /// <summary>
      /// Thid method is invoked when an object is swapped using the "ExternalLinks" property
      /// </summary>

      private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
      {
         // Always returns -1 for swaps.
         long newCollectionRecordOid = -1;

         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            lock (LockObject)
            {
               // Value1 and Value2 from the event are passed unchanged as the two positions to
               // swap on the server.
               GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
            }
            scope.Commit();
         }
         return newCollectionRecordOid;
      }

      /// <summary>
      /// Thid method is invoked when an object is moved using the "ExternalLinks" property
      /// </summary>

      private long OnExternalLinksMoving(object sender, ListChangeArgs args)
      {
         // Always returns -1 for moves.
         long newCollectionRecordOid = -1;

         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            lock (LockObject)
            {
               // Value1 and Value2 are passed unchanged to the server's move call.
               GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
            }
            scope.Commit();
         }
         return newCollectionRecordOid;
      }

      #endregion ExternalLinks


      #endregion (Collections / Server calls)

      #endregion Methods to invoke server methods and Load Data

      #region Obsolete

      ///<summary>
      ///This Attribute is deprecated. It doesn't do anything. It just returns null.
      ///</summary>
      [Obsolete("Do not use this. It was never filled with anything. It is now only null.")]
      [Model(false)]
      [PropertyStereoType(PropertyType.Composite)]
      public Barcode VerificationBarcode
      {
         get
         {
            // Always null. No field or server call backs this property.
            return null;
         }
      }

      #endregion Obsolete


      #region Properties

      #region VacuumToolType

      /// <summary>
      /// Size in X
      /// </summary>
      [RangeValue(0, 9999)]
      [DefaultValue(250)]
      [Documentation("Size in X")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public Double SizeX
      {
         get
         {
            // Returns the local copy, without a server call. It shows the last loaded, set, undone
            // or notified value.
            return _fieldSizeX;
         }
         set
         {
            // Double.Equals returns early on an unchanged value, so no server call or rollback
            // entry is made. Unlike ==, it also treats NaN as equal to NaN, so setting NaN twice
            // is a no-op.
            if (_fieldSizeX.Equals(value))
            {
               return;
            }

            // The setter does not check the RangeValue(0, 9999) bounds itself. The value goes to
            // the server exactly as given.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
               int numOfRetries = 0;
               lock (LockObject)
               {
                  while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        //Make sure we will not reload the data if already loading
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           //Lets tickle the service to ensure we force creation 
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                        }
                        else
                        {
                           // The server call comes first. If it throws, the local field and the
                           // rollback log are both left unchanged.
                           GetChannel().set_SizeX_Long(OID_Long, value);
                           // The old value is recorded before the field changes. For example,
                           // going from 250 to 300 logs 250 under the SizeX property id, and the
                           // field then becomes 300.
                           RollbackManager.Set(_fieldSizeX, PropertyId.VacuumToolType_SizeX, this);
                           _fieldSizeX = value;
                           //reset IsServiceAlive in case it was reset before this returned
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch (System.ServiceModel.CommunicationException ce)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException se)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
                     }
                     catch (Exception ex)
                     {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType:double SizeX: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                     }
                  }
               }
               // Commit runs after the lock is released. It also runs when retries ran out, and in
               // that case the field kept its old value.
               scope.Commit();
            }
         }
      }

      /// <summary>
      /// Size in Y
      /// </summary>
      [RangeValue(0, 9999)]
      [DefaultValue(100)]
      [Documentation("Size in Y")]
      [Model(true)]
      [PropertyStereoType(PropertyType.Primitive)]
      public Double SizeY
      {
         get
         {
            // Local copy only, like SizeX.
            return _fieldSizeY;
         }
         set
         {
            // The same Double.Equals short-circuit as SizeX, with the same NaN behavior.
            if (_fieldSizeY.Equals(value))
            {
               return;
            }

            // Like SizeX, the value is sent as given, with no local range check.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
               int numOfRetries = 0;
               lock (LockObject)
               {
                  while (numOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        //Make sure we will not reload the data if already loading
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           //Lets tickle the service to ensure we force creation 
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfRetries);
                        }
                        else
                        {
                           // Server first, then rollback, then the field. A failed call leaves all
                           // three as they were.
                           GetChannel().set_SizeY_Long(OID_Long, value);
                           // Stores the old Y value so an undo can swap it back in.
                           RollbackManager.Set(_fieldSizeY, PropertyId.VacuumToolType_SizeY, this);
                           _fieldSizeY = value;
                           //reset IsServiceAlive in case it was reset before this returned
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch (System.ServiceModel.CommunicationException ce)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, ce, SessionInstance);
                     }
                     catch (System.Net.Sockets.SocketException se)
                     {
                        ReliableChannelHelper.HandleCommunicationError(ref numOfRetries, se, SessionInstance);
                     }
                     catch (Exception ex)
                     {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType:double SizeY: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                     }
                  }
               }
               // Committed whether the loop succeeded or ran out of retries. Only a rethrown
               // exception skips this.
               scope.Commit();
            }
         }
      }


      #endregion VacuumToolType


      #region Collection Properties

      /// <summary>
      /// Comments
      /// </summary>
      [Documentation("Comments")]
      [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
      [Model(true)]
      [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
      [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
      [PropertyStereoType(PropertyType.Collection)]
      public DictionaryProxy<int, string> Comments
      {
         get
         {
            // Returns the same dictionary instance that LoadData builds and reconciles, or null if
            // LoadData has never run. Edits made through it trigger the handlers above when the
            // object is not a resource object.
            return _fieldComments;
         }
      }


      /// <summary>
      /// Collection which contains references to external documents.
      /// </summary>
      [Documentation("Collection which contains references to external documents.")]
      [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
      [Model(true)]
      [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
      [PropertyStereoType(PropertyType.Collection)]
      public ListProxy<ExternalLink> ExternalLinks
      {
         get
         {
            // Returns the live list proxy that LoadData reconciles, or null before the first load.
            return _fieldExternalLinks;
         }
      }


      #endregion Collection Properties

      #endregion Properties

      #region IProxy

      /// <summary>
      /// Returns the service channel for this object type.
      /// </summary>
      private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVacuumToolType GetChannel()
      {
         // The channel is requested from SessionManager on every call, keyed by the service name
         // and this proxy's session.
         return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVacuumToolType>("IVacuumToolType", SessionInstance);
      }

      object IProxy.GetProxy()
      {
         // The explicit IProxy implementation hands out the same typed channel that GetChannel
         // returns.
         return GetChannel();
      }

      #endregion IProxy

      #region Concrete Part Of IObject

      /// <summary>
      /// ProcessCreateNotification
      /// </summary>
      internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
      {
         // The notification's association id decides which collection receives the new sub-object.
         // Ids this class does not handle go to the custom hook.
         switch ((AssociationId)notificationCreate.AID_Int)
         {
            case AssociationId.VacuumToolType_m_spComments:
            {
               // Assumes LoadData has built the dictionary. Before that, the field is null.
               _fieldComments.ProcessCreateNotification(notificationCreate);
               break;
            }
            case AssociationId.VacuumToolType_m_spExternalLinks:
            {
               _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
               break;
            }
            default:
            {
               // Association ids not handled above are passed to the overridable hook.
               OnCustomProcessCreateNotification(notificationCreate);
               break;
            }
         }
      }

      /// <summary>
      /// ProcessDeleteSubObjectNotification
      /// </summary>
      internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
      {
         // The first collection that claims the deleted OID wins, in this order: comments, then
         // links, then the custom hook. The result says whether anything handled it.
         if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
         {
            return true;
         }
         // Reached only if the comments dictionary did not claim the OID.
         if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
         {
            return true;
         }
         // The hook's answer is returned when neither collection claimed the deleted sub-object.
         return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
      }

      /// <summary>
      /// ProcessUpdateNotification
      /// </summary>
      internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
      {
         // One notification can carry several property packets, and each is applied in turn.
         foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
         {
            // The packet's version goes to SetVersionAndUpdate along with the new value, which is
            // written through the ref to the field.
            int currentVersion = packet.Version;
            switch ((PropertyId)packet.PropertyId_Int)
            {
               case PropertyId.VacuumToolType_SizeX:
               {
                  // The unboxing cast needs NewValue to be a boxed double. A boxed int or float
                  // would throw InvalidCastException.
                  SetVersionAndUpdate<double>(PropertyId.VacuumToolType_SizeX, currentVersion, ref _fieldSizeX, (double)packet.NewValue);
                  break;
               }
               case PropertyId.VacuumToolType_SizeY:
               {
                  // Same version-aware update for the Y size, and the same boxed-double
                  // requirement.
                  SetVersionAndUpdate<double>(PropertyId.VacuumToolType_SizeY, currentVersion, ref _fieldSizeY, (double)packet.NewValue);
                  break;
               }
               default:
               {
                  // Packets for other properties go to the custom hook, one at a time.
                  OnCustomProcessUpdateNotification(packet);
                  break;
               }
            }
         }
      }

      #endregion Concrete Part Of IObject

      #region IObject

      #region FindObject

      /// <summary>
      /// FindObject
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
      {
         // The int overload widens to long and forwards, so both overloads behave the same.
         return FindObject((long)nOid);
      }

      /// <summary>
      /// FindObject
      /// </summary>
      public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
      {
         // Stays null on an exception, so the finally block then also logs the object as not found
         // after the error log.
         Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject resultObj = null;
         if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
         }
         try
         {
            // The search itself is in InternalFindObject. This wrapper only adds logging.
            resultObj = InternalFindObject(nOid);
         }
         catch (Exception ex)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            // The outcome is logged on every call, not only when debug logging is enabled.
            if (resultObj != null)
            {
               Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, resultObj.GetType().Name, ToString());
            }
            else
            {
               Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
            }
         }
         return resultObj;
      }

      #endregion FindObject

      #region FindObjectDeep

      /// <summary>
      /// FindObjectDeep
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
      {
         // Widens to long and forwards.
         return FindObjectDeep((long)nOid);
      }

      /// <summary>
      /// FindObjectDeep
      /// </summary>
      public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
      {
         // Like FindObject, a thrown search leaves this null and logs "did not find" as well.
         Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject resultObj = null;
         if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
         }
         try
         {
            // The deep search walks this object and both collections, as InternalFindObjectDeep
            // shows.
            resultObj = InternalFindObjectDeep(nOid);
         }
         catch (Exception ex)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            if (resultObj != null)
            {
               Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, resultObj.GetType().Name, ToString());
            }
            else
            {
               Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
            }
         }
         return resultObj;
      }

      #endregion FindObjectDeep

      #region GetChildServerObjects

      /// <summary>
      /// GetChildServerObjects
      /// </summary>
      public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         // The argument is checked before any logging or traversal.
         if (dictServerObjects == null)
         {
            throw new System.ArgumentNullException("dictServerObjects");
         }
         if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
         }
         try
         {
            // The traversal is in InternalGetChildServerObjects, which adds into the caller's
            // dictionary.
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
         }
         catch (Exception ex)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            // Runs in finally, so the count is logged even when the traversal threw. The count
            // includes entries the caller put in before the call.
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
         }
      }

      #endregion GetChildServerObjects

      #region GetChildSubObjects

      /// <summary>
      /// GetChildSubObjects
      /// </summary>
      public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
      {
         // Checked before the traversal adds into the caller's list.
         if (childObjects == null)
         {
            throw new System.ArgumentNullException("childObjects");
         }
         try
         {
            // Fills the caller's list in place. Nothing is returned.
            InternalGetChildSubObjects(childObjects);
         }
         catch (Exception ex)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      #endregion GetChildSubObjects

      #region FindServerObject

      /// <summary>
      /// Find a child object with the specified oid using breadth first search.
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
      {
         // Widens to long and forwards.
         return FindServerObject((long)nServerObjectId);
      }

      /// <summary>
      /// Find a child object with the specified oid using breadth first search.
      /// </summary>
      public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
      {
         // A search that throws leaves this null and is also logged as not found.
         Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject resultObj = null;
         if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
         }
         try
         {
            // The recursive search is in InternalFindServerObject.
            resultObj = InternalFindServerObject(nServerObjectId);
         }
         catch (Exception ex)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            if (resultObj != null)
            {
               Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, resultObj.GetType().Name, ToString());
            }
            else
            {
               Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
            }
         }
         return resultObj;
      }

      #endregion FindServerObject

      #region IsReferencedInHierarchy

      /// <summary>
      /// IsReferencedInHierarchy
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool IsReferencedInHierarchy(int nOid)
      {
         // Widens to long and forwards.
         return IsReferencedInHierarchy((long)nOid);
      }

      /// <summary>
      /// IsReferencedInHierarchy
      /// </summary>
      public override bool IsReferencedInHierarchy(long nOid)
      {
         // False is the answer logged by the finally block when the internal check throws.
         bool resultVal = false;
         if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
         }
         try
         {
            // The checks on this object and both collections are in
            // InternalIsReferencedInHierarchy.
            resultVal = InternalIsReferencedInHierarchy(nOid);
         }
         catch (Exception ex)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            // The result is logged on every call, including after an exception.
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, resultVal, ToString());
         }
         return resultVal;
      }
      #endregion IsReferencedInHierarchy

      #region IUndo

      void IUndo.Undo(UndoOperation operation)
      {
         // Only the first property in the operation is used. Other entries are not touched here.
         UndoProperty property = operation[0];
         PropertyId id = property.Id;
         // Holds the value to restore, and by the end of the method it is replaced with the value
         // that was overwritten.
         object value = property.Value;

         switch (id)
         {
            case PropertyId.VacuumToolType_SizeX:
            {
               // The log shows both the current field value and the value being restored, under
               // the Undo category.
               Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSizeX.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
               // Swap: the current value is saved before being overwritten. For example, with the
               // field at 300 and an undo value of 250, the field becomes 250 and the operation is
               // left holding 300, so the same operation can be applied again to redo.
               object oldVal = _fieldSizeX;
               // Only the local field changes. No server call is made during undo.
               _fieldSizeX = (double)value;
               value = oldVal;
               break;
            }
            case PropertyId.VacuumToolType_SizeY:
            {
               Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldSizeY.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
               // Same swap for the Y size. The unboxing cast needs the stored value to be a boxed
               // double.
               object oldVal = _fieldSizeY;
               _fieldSizeY = (double)value;
               value = oldVal;
               break;
            }
            default:
            {
               // Other property ids are handed to the custom hook, which returns the value to
               // store back.
               value = OnCustomUndo(id, value);
               break;
            }
         }

         // Writing the swapped value back into the operation is what allows redo.
         property.Value = value;
      }

      #endregion IUndo

      #endregion IObject

      #region Non Concrete Part Of IObject

      #region InternalFindObject

      /// <summary>
      /// Find an object (which must be a child or non-existing) with the given oid.
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
      {
         // Widens to long and forwards.
         return InternalFindObject((long)nOid);
      }

      /// <summary>
      /// Find an object (which must be a child or non-existing) with the given oid.
      /// </summary>
      public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
      {
         try
         {
            // A match on this object's own OID returns it without searching any children.
            if (OID_Long == nOid)
            {
               return this;
            }
            // Otherwise the search goes to the base class's sub-object lookup.
            return InternalFindSubObject(nOid);
         }
         catch (Exception ex)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      #endregion InternalFindObject

      #region InternalFindObjectDeep

      /// <summary>
      /// InternalFindObjectDeep
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
      {
         // Widens to long and forwards.
         return InternalFindObjectDeep((long)nOid);
      }

      /// <summary>
      /// Internal method used for tree traversal - do not use this to perform search. Used by FindObject(...).
      /// </summary>
      public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
      {
         try
         {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject resultObj = null;
            // Checked in this order: this object, then the comments dictionary and its
            // descendants, then the link list and its descendants, then the hook. The first hit is
            // returned.
            if (OID_Long == nOid)
            {
               return this;
            }
            if (_fieldComments != null)
            {
               // The collection proxy has an OID of its own and can be returned itself, not only
               // the items inside it.
               if (_fieldComments.OID_Long == nOid)
               {
                  return _fieldComments;
               }
               // The search recurses into the dictionary's contents through the internal
               // interface.
               resultObj = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
               if (resultObj != null)
               {
                  return resultObj;
               }
            }
            if (_fieldExternalLinks != null)
            {
               // The link list can also match on its own OID.
               if (_fieldExternalLinks.OID_Long == nOid)
               {
                  return _fieldExternalLinks;
               }
               resultObj = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
               if (resultObj != null)
               {
                  return resultObj;
               }
            }
            // The hook is consulted only when neither collection matched. Its result, which may be
            // null, is returned.
            resultObj = OnInternalFindObjectDeep(nOid);
            return resultObj;
         }
         catch (Exception ex)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      #endregion InternalFindObjectDeep

      #region InternalFindServerObject

      /// <summary>
      /// Find a child server object with the specified oid using a recursive search.
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
      {
         // Widens to long and forwards.
         return InternalFindServerObject((long)nServerObjectId);
      }

      /// <summary>
      /// Find a child server object with the specified oid using a recursive search.
      /// </summary>
      public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
      {
         try
         {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject resultObj = null;
            // Only this object's OID is compared directly. Unlike the deep search, the collection
            // proxies' own OIDs are not compared here.
            if (OID_Long == nServerObjectId)
            {
               return this;
            }
            if (_fieldComments != null)
            {
               // The server-object search recurses into the comments dictionary first.
               resultObj = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
               if (resultObj != null)
               {
                  return resultObj;
               }
            }
            if (_fieldExternalLinks != null)
            {
               // Then into the external links.
               resultObj = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
               if (resultObj != null)
               {
                  return resultObj;
               }
            }
            // The hook's result, which may be null, is the final answer.
            resultObj = OnInternalFindServerObject(nServerObjectId);
            return resultObj;
         }
         catch (Exception ex)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      #endregion InternalFindServerObject

      #region InternalGetChildServerObjects

      /// <summary>
      /// Internal method used for recursive search. Walks all children.
      /// </summary>
      public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         try
         {
            // The level is raised before recursing, so the children see the parent's level plus
            // one. A call with level 0 passes 1 to both collections.
            nHierarchyLevel++;
            // Resource collections are skipped, so their contents never reach the caller's
            // dictionary.
            if (_fieldComments != null && !_fieldComments.IsResourceObject)
            {
               ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            // The same resource check applies to the external links.
            if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
            {
               ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            // The hook receives the already raised level.
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
         }
         catch (Exception ex)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      #endregion InternalGetChildServerObjects

      #region InternalGetChildSubObjects

      /// <summary>
      /// Internal method used for recursive search. Walks all children.
      /// </summary>
      public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
      {
         try
         {
            // Collections that are resource objects or named objects are not walked, so only plain
            // sub-objects are gathered.
            if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
            {
               ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
            }
            // The same filter applies to the external links.
            if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
            {
               ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
            }
            // The hook runs last and may add more entries to the same list.
            OnInternalGetChildSubObjects(childObjects);
         }
         catch (Exception ex)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      #endregion InternalGetChildSubObjects

      #region InternalIsReferencedInHierarchy

      /// <summary>
      /// InternalIsReferencedInHierarchy
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool InternalIsReferencedInHierarchy(int nOid)
      {
         // Widens to long and forwards.
         return InternalIsReferencedInHierarchy((long)nOid);
      }

      /// <summary>
      /// Internal method used for tree traversal - do not use this to perform search.
      /// </summary>
      public override bool InternalIsReferencedInHierarchy(long nOid)
      {
         try
         {
            // Returns true on the first match, in this order: this object, the comments dictionary
            // itself, anything under it, the link list itself, anything under it, then the hook.
            if (OID_Long == nOid)
            {
               return true;
            }
            if (_fieldComments != null)
            {
               if (_fieldComments.OID_Long == nOid)
               {
                  return true;
               }

               // The recursion covers everything held in the comments dictionary.
               if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }
            if (_fieldExternalLinks != null)
            {
               if (_fieldExternalLinks.OID_Long == nOid)
               {
                  return true;
               }

               // The recursion covers everything held in the link list.
               if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }
            // When no local match is found, the hook's answer is returned.
            return OnInternalIsReferencedInHierarchy(nOid);
         }
         catch (Exception ex)
         {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("VacuumToolType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }
      #endregion InternalIsReferencedInHierarchy

      #endregion Non Concrete Part Of IObject
   }
}
