/*
 * Client-side proxy for a server-held record that couples a line to a printer, exposing a Line
 * reference, a Comments dictionary and an ExternalLinks list. Each constructor asks the remote
 * channel to create or load the record and passes the returned data contract to LoadData. LoadData
 * assigns the OID, registers the instance in the session's object cache, and builds the two
 * collections on the first load or synchronises them on later ones. For objects that are not
 * resource objects, edits made through the collections raise events whose handlers forward each
 * change to the server inside a TransactionScope. Server notifications come back through the
 * notification methods into the collections or the Line coupler, while the search and reference
 * methods walk this object, the Line and both collections. Creation, loading, reload and the
 * collection handlers all take LockObject, so on one instance they do not run concurrently on
 * different threads.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using System.ComponentModel;
using System.Runtime.Serialization;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using Cyretix.As.Oib.Common.Utilities;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   /// <summary>
   /// 
   /// Couples a line to a printer
   /// 
   /// </summary>
   [Serializable()]
   [Obsolete("This class is no more supported in SIPLACE Pro 18.0 or higher")]
   [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
   public sealed class PrinterSetup: ServerObjectBase, IDeserializationCallback, IProxy, IUndo
   {
      #region IDeserializationCallback Implementation
      /// <summary>
      /// Runs after the formatter has restored the serialized fields. It rebinds the object to the
      /// session used for deserialization, registers resource objects in that session's cache as
      /// static objects under their OID, and then lets the base class restore parent links. This
      /// method does not rebuild the non-serialized Line, Comments and ExternalLinks fields, so
      /// they stay null until LoadData runs again. The Line coupler is serialized and keeps its
      /// OID.
      /// </summary>
      void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
      {
         // The session has to be set first, because the cache registration below reads _session.
         SetSessionInstance(Session.InitializingSessionForDeserialization);
         // Only resource objects go into the cache here, and only when a session was found. With
         // no initializing session, the object is left out of the cache.
         if (_session != null
             && IsResourceObject)
         {
             _session.ObjectCache.AddStaticObject(OID_Long, this);
         }
         SetParentsAfterDeserialization();
      }
      #endregion

       #region Members
       /// <summary>
       /// Resolved Line instance, filled lazily from _fieldLineId by the Line getter and the search
       /// methods. It is not serialized, and LoadData resets it to null on every load.
       /// </summary>
       [NonSerialized]
       private Line _fieldLine;
       /// <summary>
       /// Holds the OID of the coupled Line and whether one has been set; _fieldLine is recreated
       /// from it. The field is serialized and readonly, so each load updates the same Coupler in
       /// place through SetOID instead of replacing it.
       /// </summary>
       private readonly Coupler _fieldLineId = new Coupler();
       /// <summary>
       /// Comment rows keyed by row number. Created on the first LoadData, synchronised on later
       /// ones, and not serialized.
       /// </summary>
       [NonSerialized]
       private DictionaryProxy<Int32, String> _fieldComments;
       /// <summary>
       /// External link list, created on the first LoadData and synchronised position by position
       /// on later loads. Not serialized.
       /// </summary>
       [NonSerialized]
       private ListProxy<ExternalLink> _fieldExternalLinks;
       #endregion
      
      #region Constructors

      #region Constructors without session parameter
      /// <summary>
      /// Creates a new PrinterSetup instance.
      /// </summary>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public PrinterSetup()
      {
          // Every public constructor follows this pattern: a log context scope, then a
          // TransactionScope on the session, then the retry loop under LockObject. The server
          // creates the record and returns its data, which LoadData turns into this proxy's state.
          // Commit is reached only when no exception escapes the loop; a rethrown exception
          // disposes the scope without committing.
          using( new Log4NetRuntimeContextScope( "PrinterSetup" ) )
          {
           // This overload passes no session to the base constructor, so SessionInstance here is
           // whatever the base default constructor supplies.
           using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            // Counts attempts. It is passed by reference to both helper methods, which decide how
            // far it advances, and the loop stops once it reaches MaxNumberOfRetryAttempts.
            // Example: if each failure advances it by one and the limit is 3, three communication
            // errors in a row end the loop.
            Int32 retryAttempt = 0;
            // The lock is held for the whole retry loop, including any waiting inside the helpers.
            // Loading, reloading and the collection handlers of this instance therefore cannot
            // interleave with creation.
            lock( LockObject )
            {
               // The loop ends by break on success, by a rethrown non-communication exception, or
               // when the counter reaches the session's limit.
               while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     // When the service is marked dead and the session is not initializing, this
                     // pass makes no server call: ForceCheckAlive probes the service and the loop
                     // starts over. During initialization the call is attempted even if the
                     // service is marked dead.
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                     }

                      // No folder was given, so the record is created in the session's temporary
                      // folder for this object type.
                      long folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID_Long;
                     // The channel creates the server record and returns its data contract;
                     // LoadData then sets the OID and builds the collections.
                     LoadData(GetChannel().CreateFromFolder_Long(folderOid));
                     // A successful round trip marks the service alive again for every object that
                     // shares this session.
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     // Communication and socket errors are treated as transient. The helper
                     // updates the counter and the loop tries again; these exceptions are not
                     // rethrown from here.
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                  }
				  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     // Any other exception is logged and rethrown unchanged. That leaves both the
                     // retry loop and the transaction scope without a commit.
                     Logger.DoLog("PrinterSetup(): Got exception!", Logger.LogLevel.Error, e);
                     throw;
                  }
               }
            }
            // Commit runs after LockObject has been released, still inside the transaction scope.
            scope.Commit();
         }
          }
      }

      /// <summary>
      /// Creates a new PrinterSetup instance.
      /// </summary>
      /// <param name="folder">PrinterSetupFolder where to create this object</param>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetupProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public PrinterSetup(Folder folder)
      {
          // Same sequence as the parameterless constructor, except that the record is created in
          // the given folder instead of the temporary one.
          using( new Log4NetRuntimeContextScope( "PrinterSetup" ) )
          {
           using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            Int32 retryAttempt = 0;
            lock( LockObject )
            {
               while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                     }

                     // folder.OID_Long is read on each attempt. A null folder raises
                     // NullReferenceException here, which falls into the general catch and is
                     // logged and rethrown.
                     LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                  }
				  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                  }
                  catch (Exception e)
                  {
                      Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
          }
      }

		
      /// <summary>
      /// Creates a new PrinterSetup instance.
      /// </summary>
      /// <param name="strName">Unique name of this Object</param>
      /// <param name="strUserText">Human-readable description of this Object</param>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public PrinterSetup(String strName, String strUserText)
      {
          // Creates the record in the temporary folder and sends name and user text in the same
          // create call, so the record is named on creation rather than afterwards.
          using( new Log4NetRuntimeContextScope( "PrinterSetup" ) )
          {
           using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            Int32 retryAttempt = 0;
            lock( LockObject )
            {
               while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                     }

                      // The temporary folder is looked up inside the loop, so every retried
                      // attempt fetches it again.
                      long folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID_Long;
                      // Name and user text are sent exactly as given; no check on either string is
                      // made here.
                      LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                  }
				  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     Logger.DoLog("PrinterSetup(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
          }
      }

      /// <summary>
      /// Creates a new PrinterSetup instance.
      /// </summary>
      /// <param name="folder">PrinterSetupFolder where to create this object</param>
      /// <param name="strName">Unique name of this Object</param>
      /// <param name="strUserText">Human-readable description of this Object</param>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public PrinterSetup(Folder folder, String strName, String strUserText)
      {
          // Combines an explicit folder with name and user text in a single create call.
          using( new Log4NetRuntimeContextScope( "PrinterSetup" ) )
          {
           using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            Int32 retryAttempt = 0;
            lock( LockObject )
            {
               while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                     }

                     // Both strings and the folder OID travel in one request, so a retry repeats
                     // the whole create.
                     LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                  }
				  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
          }
      }

      /// <summary>
      /// Creates a new PrinterSetup instance.
      /// </summary>
      /// <param name="folder">PrinterSetupFolder where to create this object</param>
      /// <param name="strName">Unique name of this Object</param>
      [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
      public PrinterSetup(Folder folder, String strName)
      {
          // Folder plus name, without user text.
          using( new Log4NetRuntimeContextScope( "PrinterSetup" ) )
          {
           using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            Int32 retryAttempt = 0;
            lock( LockObject )
            {
               while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                     }

                     // Uses the name-only create call, so no user text is sent to the server.
                     LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                  }
				  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
          }
      }

      #endregion

      #region Constructors with session parameter (Multi adapter support)

      /// <summary>
      /// Creates a new PrinterSetup instance.
      /// </summary>
      /// <param name="session">SPI session object</param>
      public PrinterSetup(ProxyArch.Objects.Session session): base(session)
      {
          // From here on, the session is handed to the base constructor, so SessionInstance, the
          // channel and the cache all belong to that session. Otherwise the flow matches the
          // parameterless constructor.
          using( new Log4NetRuntimeContextScope( "PrinterSetup" ) )
          {
           using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            Int32 retryAttempt = 0;
            lock( LockObject )
            {
               while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                     }

                      // The temporary folder is taken from the session passed in, not from a
                      // default one.
                      long folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID_Long;
                     LoadData(GetChannel().CreateFromFolder_Long(folderOid));
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                  }
				  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     Logger.DoLog("PrinterSetup(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
          }
      }


      /// <summary>
      /// Creates a new PrinterSetup instance.
      /// </summary>
      /// <param name="folder">PrinterSetupFolder where to create this object</param>
      /// <param name="session">SPI session object</param>
      public PrinterSetup(Folder folder, ProxyArch.Objects.Session session): base(session)
      {
          // Session-bound variant of the folder constructor.
          using( new Log4NetRuntimeContextScope( "PrinterSetup" ) )
          {
           using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            Int32 retryAttempt = 0;
            lock( LockObject )
            {
               while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                     }

                     // Only the folder's OID is sent; nothing here checks which session the folder
                     // object came from.
                     LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                  }
				  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
          }
      }


      /// <summary>
      /// Creates a new PrinterSetup instance.
      /// </summary>
      /// <param name="strName">Unique name of this Object</param>
      /// <param name="strUserText">Human-readable description of this Object</param>
      /// <param name="session">SPI session object</param>
      public PrinterSetup(String strName, String strUserText, ProxyArch.Objects.Session session): base(session)
      {
          // Session-bound variant that creates a named object with user text in the session's
          // temporary folder.
          using( new Log4NetRuntimeContextScope( "PrinterSetup" ) )
          {
           using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            Int32 retryAttempt = 0;
            lock( LockObject )
            {
               while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                     }

                     long folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID_Long;
                     LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                  }
				  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     Logger.DoLog("PrinterSetup(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
          }
      }

      /// <summary>
      /// Creates a new PrinterSetup instance.
      /// </summary>
      /// <param name="folder">PrinterSetupFolder where to create this object</param>
      /// <param name="strName">Unique name of this Object</param>
      /// <param name="strUserText">Human-readable description of this Object</param>
      /// <param name="session">SPI session object</param>
      public PrinterSetup(Folder folder, String strName, String strUserText, ProxyArch.Objects.Session session): base(session)
      {
          // Session-bound variant with folder, name and user text.
          using( new Log4NetRuntimeContextScope( "PrinterSetup" ) )
          {
           using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            Int32 retryAttempt = 0;
            lock( LockObject )
            {
               while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                     }

                     LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                  }
				  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
          }
      }

      /// <summary>
      /// Creates a new PrinterSetup instance.
      /// </summary>
      /// <param name="folder">PrinterSetupFolder where to create this object</param>
      /// <param name="strName">Unique name of this Object</param>
      /// <param name="session">SPI session object</param>
      public PrinterSetup(Folder folder, String strName, ProxyArch.Objects.Session session): base(session)
      {
          // Session-bound variant with folder and name only.
          using( new Log4NetRuntimeContextScope( "PrinterSetup" ) )
          {
           using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
            Int32 retryAttempt = 0;
            lock( LockObject )
            {
               while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        continue;
                     }

                     LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (System.ServiceModel.CommunicationException ce)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                  }
				  catch (System.Net.Sockets.SocketException se)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                     throw;
                  }
               }
            }
            scope.Commit();
         }
          }
      }

      #endregion

      /// <summary>
      /// Constructor. "nOid" stands for the unique id of this Object
      /// </summary>
      /// <param name="nOid">Unique object id</param>
      /// <param name="session">SPI session object</param>
      internal PrinterSetup(long nOid, ProxyArch.Objects.Session session): base(session)
      {
         // Loads an existing record by OID with the retry loop. Unlike the public constructors,
         // this path uses no TransactionScope and no log context.
         Load(nOid);
      }
      /// <summary>
      /// Internal use.
      /// Generates a new PrinterSetup instance.
      /// </summary>
      /// <param name="strPath">full path (name) of requested object</param>
      /// <param name="session">SPI session object</param>
      internal PrinterSetup(String strPath, ProxyArch.Objects.Session session): base(session)
     {
        // Loads by full path, with the same retry behaviour as the OID overload.
        Load(strPath);
     }
        /// <summary>
        /// Wraps data already fetched from the server. There is no server call and no retry;
        /// LoadData alone sets the state.
        /// </summary>
        internal PrinterSetup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup data, ProxyArch.Objects.Session session): base(session)
        {
           LoadData( data );
        }
        /// <summary>
        /// Takes the base data type and casts it directly, so data of another type throws
        /// InvalidCastException instead of loading nothing.
        /// </summary>
        internal PrinterSetup( NamedObjectBase data, ProxyArch.Objects.Session session ): base(session)
        {
           LoadData( (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup)data );
        }
        #endregion

      /// <summary>
      /// "nOid" stands for the unique id of this Object
      /// Constructor.
      /// </summary>
      /// <param name="nOid">Unique object id</param>
      private void Load(long nOid)
      {
         // Fetches the record with LoadNi_Long and hands it to LoadData. Retry and liveness
         // handling mirror the constructors, but failures are logged under the Load name.
         Int32 retryAttempt = 0;
         lock( LockObject )
         {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                     continue;
                  }

                  // This is the only server call in the method; everything before it in the pass
                  // only checks liveness.
                  LoadData(GetChannel().LoadNi_Long(nOid));
                  SessionInstance.IsServiceAlive = true;
                  break;
               }
               catch (System.ServiceModel.CommunicationException ce)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
               }
			   catch (System.Net.Sockets.SocketException se)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
               }
               catch (Exception e)
               {
                  Logger.DoLog("PrinterSetup.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                  throw;
               }
            }
         }
      }

      /// <summary>
      /// Internal use.
      /// </summary>
      /// <param name="strPath">full path (name) of requested object</param>
      private void Load(String strPath)
      {
         // Path variant of Load: the same loop, fetching with LoadNi by path instead of by OID.
         Int32 retryAttempt = 0;
         lock( LockObject )
         {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
               try
               {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                     ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                     continue;
                  }

                  LoadData(GetChannel().LoadNi(strPath));
                  SessionInstance.IsServiceAlive = true;
                  break;
               }
               catch (System.ServiceModel.CommunicationException ce)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
               }
			   catch (System.Net.Sockets.SocketException se)
               {
                  ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
               }
               catch (Exception e)
               {
                  Logger.DoLog("PrinterSetup.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                  throw;
               }
            }
         }
      }
       #region LoadData methods

       /// <summary>
       /// Used by base-class code that holds data as ObjectBase. The as-cast means null, or data of
       /// any other type, is silently ignored and the current state is kept.
       /// </summary>
       internal override void LoadDataFromBase( ObjectBase data )
       {
          Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup thisData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup;
          if (thisData != null)
          {
             LoadData(thisData);
          }
       }

       /// <summary>
       /// Central state update used by creation, loading and reload. It fixes the OID, registers
       /// the object in the session cache, points the Line coupler at the new OID, and brings
       /// Comments and ExternalLinks in line with the data. Everything runs under LockObject;
       /// IsLoaded is false while the method runs and becomes true only at the end.
       /// </summary>
       internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup data)
       {
           lock( LockObject )
           {
           // data.OID_Long is read before any null check, so a null argument fails here with
           // NullReferenceException.
           Logger.DoLog("Loading PrinterSetup with OID: {0}", data.OID_Long);
           // An already loaded resource object is never reloaded: the method returns without
           // touching any state, which also makes Reload do nothing for such objects. Ordinary
           // objects reload every time.
           if (IsLoaded)
           {
               if (IsResourceObject)
               {
                   // if resource object has already been loaded -> skip
                   return;
               }
           }

           IsLoaded = false;
           // Negative OIDs are looked up in the session's MapOids table, and when a mapping exists
           // the data's OID is rewritten before use. Example: data arrives with OID -5 and MapOids
           // holds -5 mapped to 1200, so SetOid and the cache both use 1200. A negative OID
           // without an entry is used as it is.
           if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
           {
              data.OID_Long = SessionInstance.MapOids[data.OID_Long];
           }
           // SetOid comes before the cache registration, which uses OID_Long as its key.
           SetOid(data.OID_Long);
           base.LoadData(data);
           // Registration happens on every load, including reloads, under the possibly remapped
           // OID.
           SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

           //Line
           _fieldLineId.SetOID(data.Line_Long, SessionInstance);
           // Clearing the cached Line forces the next read to resolve it again from the updated
           // coupler, so a changed reference never returns the previous instance.
           _fieldLine = null;
                      
           // Comments
           if (_fieldComments == null)
           {
               // first time loading
               List<bool> thisSkipTimeStampCheckList = new List<bool>();
               // A one-entry flag list is passed unchanged to the DictionaryProxy constructor; it
               // is built only on the first load.
               thisSkipTimeStampCheckList.Add(false);
               // Resource objects get a DictionaryProxy with no association id and no event
               // handlers, so this class does not forward changes to their comments to the server.
               if (IsResourceObject)
               {
                   _fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, false, thisSkipTimeStampCheckList);
               }
               else
               {
                   // Ordinary objects get the association id that notifications are matched
                   // against, plus the three handlers. The handlers are attached only here,
                   // because later loads reuse the same proxy.
                   _fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterSetup_m_spComments, false, thisSkipTimeStampCheckList);
                   _fieldComments.DictionaryAdding += OnCommentsAdding;
                   _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                   _fieldComments.DictionaryClearing += OnCommentsClearing;

               }
               // Add comments
               if (data.Comments_CR_Long != null)
               {
                  // Each incoming entry maps a row key to a pair whose Key is the
                  // collection-record OID and whose Value is the text; all three are stored
                  // together.
                  foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                  {
                     _fieldComments.AddInternal( kvp.Key, kvp.Value.Value, kvp.Value.Key );
                  }
               }
           }
           else
           {
               if (data.Comments_CR_Long != null)
               {
                   // Reload path: the helper compares the current dictionary with the incoming
                   // data and returns keys to drop. Keys that are replaced in the loop below are
                   // taken out of that list again.
                   List<Int32> removeKeys = CollectionHelper.GetItemsToBeRemovedSimple<String, Int32, String, Int32>(ref _fieldComments, data.Comments_CR_Long);

                   // Update or add comments
                   foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                   {
                       int key = kvp.Key;
                       string value = kvp.Value.Value;
                       long collectionRecordOid = kvp.Value.Key;
                       // An entry whose key and record OID both already match is left untouched.
                       // Example: current rows {1: record 10, 2: record 11}, incoming {1: (10,
                       // "a"), 2: (20, "b2")}. Key 1 is skipped; key 2 exists with another record,
                       // so it is removed, dropped from removeKeys and re-added with record 20 and
                       // text "b2".
                       if (!_fieldComments.ContainsCollectionRecord(key, collectionRecordOid))
                       {
                           // The specified item is not already in the dictionary
                           if (_fieldComments.ContainsKey(key))
                           {
                               // The item has been updated -> remove old value first
                               _fieldComments.RemoveInternal(key);
                               // Without this, the final loop would remove the value that has just
                               // been re-added under the same key.
                               removeKeys.Remove(key);
                           }
                           // Add new value
                           _fieldComments.AddInternal(key, value, collectionRecordOid);
                       }
                   }

                   //Remove remaining items
                   foreach (int key in removeKeys)
                   {
                       // Removes the keys the helper reported that were not re-added above.
                       _fieldComments.RemoveInternal(key);
                   }
               }
               else
               {
                   // Null comment data on reload empties the dictionary; on the first load, null
                   // simply leaves it empty.
                   _fieldComments.ClearInternal();
               }
           }
           
           
           // ExternalLinks
           if (_fieldExternalLinks == null)
           {
               // first time loading
               if (IsResourceObject)
               {
                   // Resource objects get a list with no association id and no handlers.
                   _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
               }
               else
               {
                   // Five handlers forward add, remove, clear, swap and move to the server. They
                   // are attached once, on the first load.
                   _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterSetup_m_spExternalLinks, false, false);
                   _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                   _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                   _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                   _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                   _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
               }
               // Add Aggregations
               if (data.ExternalLinks != null)
               {
                   foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                   {
                       // Each contract item becomes an ExternalLink proxy via
                       // GetOrCreateNonserver, tied to this list and association, and is appended
                       // in incoming order.
                       ExternalLink thisExternalLinks = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterSetup_m_spExternalLinks, false);
                       _fieldExternalLinks.AddInternal( thisExternalLinks );
                   }
               }
           }
           else
           {
               // Sync Aggregations
               if (data.ExternalLinks != null)
               {
                   // Maps positions in the incoming list, as long keys, to existing proxies that
                   // can be reused. Positions missing from the map get a proxy from
                   // GetOrCreateNonserver below.
                   Dictionary<long, ExternalLink> newIndexAndObject = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                   List<ExternalLink> syncList = new List<ExternalLink>(data.ExternalLinks.Count);
                   int index = 0;
                   foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                   {
                       ExternalLink thisExternalLinks = null;
                       // The int index widens implicitly to match the long keys. Example: three
                       // incoming links and a map with keys 0 and 2. Positions 0 and 2 reload
                       // their existing proxies, position 1 comes from GetOrCreateNonserver, and
                       // syncList becomes [existing0, new1, existing2].
                       if (newIndexAndObject.ContainsKey(index))
                       {
                           thisExternalLinks = newIndexAndObject[index];
                           // Reloading in place keeps the same proxy instance that other code may
                           // already reference.
                           thisExternalLinks.LoadData( item );
                       }
                       else
                       {
                           thisExternalLinks = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterSetup_m_spExternalLinks, false);
                       }
                       syncList.Add(thisExternalLinks);
                       ++index;
                   }
                   // SyncInternal receives the complete new order in one call; how old and new
                   // entries are reconciled is left to the ListProxy.
                   _fieldExternalLinks.SyncInternal(syncList); 
               }
               else
               {
                   // Null link data on reload clears the list.
                   _fieldExternalLinks.ClearInternal();
               }
           }

	               
	           //update ObjectType
	           UpdateObjectType(ObjectType.PrinterSetup);
           

           // The completion hook runs while IsLoaded is still false.
           OnLoadDataComplete( data );
           // IsLoaded is set last, so the resource-object early return above applies only after a
           // load has run to the end.
           IsLoaded = true;
           }
       }

         /// <summary>
         /// Single-attempt reload for internal use: no liveness check, no retry loop and no log
         /// context. Every exception, including communication errors, is logged and rethrown.
         /// </summary>
         internal override void ReloadInitialize()
         {
            try
            {
               lock( LockObject )
              {
                  Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().LoadNi_Long( OID_Long );
                  LoadData( data );
                  // Reached only after LoadData succeeded, so the service is marked alive.
                  SessionInstance.IsServiceAlive = true;
              }
            }
            catch (Exception e)
            {
               Logger.DoLog("PrinterSetup.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }

       /// <summary>
       /// Reloads a PrinterSetup object from the SPI Server.
       /// </summary>
       public override void Reload()
       {
           // Public reload with the same retry loop as the constructors, but without a
           // TransactionScope. It reads by the current OID_Long and merges through LoadData, which
           // keeps the existing collection proxies and their handlers. For a resource object that
           // is already loaded, LoadData returns early and the fetched data is discarded.
           using( new Log4NetRuntimeContextScope( "Reload" ) )
           {
           Int32 retryAttempt = 0;
           lock( LockObject )
           {
               while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
               {
                   try
                   {
                       if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                       {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                           continue;
                       }

                       Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup data = GetChannel().LoadNi_Long(OID_Long);
                       LoadData(data);
                       SessionInstance.IsServiceAlive = true;
                       break;
                   }
                   catch (System.ServiceModel.CommunicationException ce)
                   {
                       ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
                   }
                   catch (System.Net.Sockets.SocketException se)
                   {
                       ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
                   }
                   catch (Exception e)
                   {
                       Logger.DoLog("PrinterSetup.Reload(): Got exception!", Logger.LogLevel.Error, e);
                       throw;
                   }
               }
           }
           }
       }
     #endregion

      #region Navigation handlers
      /// <summary>
      /// Handler for DictionaryAdding. It sends the new row key and text to the server inside its
      /// own TransactionScope and returns the OID the server reports; the initial -1 is always
      /// overwritten when the method returns normally.
      /// </summary>
      private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
      {
        using( new Log4NetRuntimeContextScope( "OnCommentsAdding" ) )
        {
        long oid = -1;
        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
          lock(LockObject)
          {
            // The casts assume the event args carry an Int32 key and a String value; any other
            // types throw InvalidCastException before the server is called.
            oid = GetChannel().CommentsAdd2_Long( OID_Long, (Int32)args.Key, (String)args.Value );
          }
          scope.Commit();
        }
        return oid;
        }
      }

      /// <summary>
      /// Handler for DictionaryRemoving: removes the row by key on the server. The return value is
      /// always -1.
      /// </summary>
      private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
      {
        using( new Log4NetRuntimeContextScope( "OnCommentsRemoving" ) )
        {
        long oid = -1;
        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
          lock(LockObject)
          {
            GetChannel().CommentsRemove_Long( OID_Long, (Int32)args.Key );
          }
          scope.Commit();
        }
        return oid;
        }
      }

      /// <summary>
      /// Handler for DictionaryClearing: one server call clears all comment rows of this object.
      /// Returns -1.
      /// </summary>
      private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
      {
        using( new Log4NetRuntimeContextScope( "OnCommentsClearing" ) )
        {
        long oid = -1;
        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
          lock(LockObject)
          {
            GetChannel().CommentsClear_Long( OID_Long );
          }
          scope.Commit();
        }
        return oid;
        }
      }

      /// <summary>
      /// Handler for ListAdding: checks the link's session, then sends only the link's OID to the
      /// server. Returns -1.
      /// </summary>
      private long OnExternalLinksAdding(object sender, ListChangeArgs args)
      {
          using( new Log4NetRuntimeContextScope( "OnExternalLinksAdding" ) )
          {
          long oid = -1;

          using (TransactionScope scope = new TransactionScope(SessionInstance))
          {
              // Validation runs inside the scope but before the lock. If it throws, no server call
              // is made and the scope is disposed without Commit.
              ValidateObjectSessionInstances(args.Item);
              lock(LockObject)
              {
                  GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
              }
              scope.Commit();
          }



          return oid;
          }
      }

      /// <summary>
      /// Handler for ListRemoving: the server receives the item's position as ExternalLinks reports
      /// it while the handler runs, not the item's OID.
      /// </summary>
      private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
      {
          using( new Log4NetRuntimeContextScope( "OnExternalLinksRemoving" ) )
          {
          long oid = -1;
          using (TransactionScope scope = new TransactionScope(SessionInstance))
          {
              lock(LockObject)
              {
                  GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
              }
              scope.Commit();
          }
          return oid;
          }
      }

      /// <summary>
      /// Handler for ListClearing: one server call removes every link of this object.
      /// </summary>
      private long OnExternalLinksClearing(object sender, ListChangeArgs args)
      {
          using( new Log4NetRuntimeContextScope( "OnExternalLinksClearing" ) )
          {
          long oid = -1;
          using (TransactionScope scope = new TransactionScope(SessionInstance))
          {
              lock(LockObject)
              {
                  GetChannel().ExternalLinksClear_Long(OID_Long);
              }
              scope.Commit();
          }
          return oid;
          }
      }

      /// <summary>
      /// Handler for ListSwapping: the two values from the event args are passed unchanged as the
      /// positions to swap.
      /// </summary>
      private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
      {
          using( new Log4NetRuntimeContextScope( "OnExternalLinksSwapping" ) )
          {
          long oid = -1;
          using (TransactionScope scope = new TransactionScope(SessionInstance))
          {
              lock(LockObject)
              {
                  GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
              }
              scope.Commit();
          }
          return oid;
          }
      }

      /// <summary>
      /// Handler for ListMoving: the two values from the event args are passed unchanged to the
      /// server's move call.
      /// </summary>
      private long OnExternalLinksMoving(object sender, ListChangeArgs args)
      {
          using( new Log4NetRuntimeContextScope( "OnExternalLinksMoving" ) )
          {
          long oid = -1;
          using (TransactionScope scope = new TransactionScope(SessionInstance))
          {
              lock(LockObject)
              {
                  GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
              }
              scope.Commit();
          }
          return oid;
          }
      }
      #endregion
   
      #region Properties
      /// <summary>
      /// Live connection to a Line object.
      /// </summary>
      [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
      [Documentation("Use this type of link to maintain a live connection to a Line object.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [Model(true)]
      [DefaultValue((string)null)]
      [PropertyStereoType(ProxyArch.Types.PropertyType.Coupler)]
      public Line Line
      {
         // Lazy getter. It returns the cached Line if present, otherwise resolves it from the
         // coupler only when the coupler is loaded. With no coupler OID it returns null and caches
         // nothing, so the next read checks again.
         get  
         {
            if (_fieldLine != null)
            {
               return _fieldLine;
            }
            if (_fieldLineId.IsLoaded)
            {
               // The resolved instance is cached until the next LoadData or a matching update
               // notification is handled.
               _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>( SessionInstance, _fieldLineId );
            }
            
            return _fieldLine;
         }
        
      }
      /// <summary>
      /// Comments of the object.
      ///<li>Key: row number for comment continuation
      ///<li>Value: comment itself
      ///</summary>
      [Documentation("Comments")]
      [Model(true)]
      [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
      [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
      [PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public DictionaryProxy<Int32, String> Comments
      {
          // Returns the live proxy itself. It is null before the first LoadData, and after
          // deserialization until data is loaded again.
          get  
         {
      	      return _fieldComments;
         }
      }

      #region ExternalLinks
      /// <summary>
      /// Collection which contains references to external documents.
      /// </summary>
      [Documentation("Collection which contains references to external documents.")]
      [Model(true)]
      [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
      [PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public ListProxy<ExternalLink> ExternalLinks
      {
          // Like Comments: null until the first LoadData, otherwise the single list instance
          // reused across reloads.
          get
        {
          return _fieldExternalLinks;
        }
      }
      #endregion
      #endregion
      #region GetChannel Methods
      /// <summary>
      /// The channel is fetched from SessionManager on every call, keyed by the service name and
      /// this object's session. Each server call therefore goes through the channel of the session
      /// the object belongs to.
      /// </summary>
      private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterSetup GetChannel()
      {
         return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterSetup>("IPrinterSetup", SessionInstance);
      }
      /// <summary>
      /// Exposes the same channel as a plain object for callers that only know IProxy.
      /// </summary>
      object IProxy.GetProxy()
      {
         return GetChannel();
      }
      #endregion
      #region Notification Handlers
      /// <summary>
      /// Create notifications are routed by association id: comment and external link notifications
      /// go to the matching collection, everything else to the custom hook. The collections must
      /// already exist, since they are null before the first LoadData.
      /// </summary>
      internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
      {
          switch ((AssociationId) notificationCreate.AID_Int)
          {

              case AssociationId.PrinterSetup_m_spComments:
                  _fieldComments.ProcessCreateNotification(notificationCreate);
                  break;

              case AssociationId.PrinterSetup_m_spExternalLinks:
                  _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                  break;

            default:
               OnCustomProcessCreateNotification(notificationCreate );
               break;
          }
       }

       /// <summary>
       /// Each collection gets a chance to claim the deleted sub-object, comments first and then
       /// external links. The first one that returns true ends the search; only unclaimed deletions
       /// reach the custom hook.
       /// </summary>
       internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
       {
          if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
          {
             return true;
          }
          if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
          {
             return true;
          }
          // let the derived class process this notification
          return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );
       }

         /// <summary>
         /// Each update packet is handled on its own, in order, with the version it carries.
         /// </summary>
         internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
         {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
               Int32 version = packet.Version;
               switch (packet.PropertyId_Int)
               {
                  // Packets with this property id are handled as a change of the Line reference.
                  // The helper receives the version, the Line reference property id, the cached
                  // Line by reference, the coupler, and NewValue cast to long. Any other id goes
                  // to the custom hook.
                  case 2326:
                  {
                     this.SetVersionAndUpdateReference<Line>(PropertyId.PrinterSetup_LineRef, version, ref _fieldLine, _fieldLineId, (long)packet.NewValue);
                     break;
                  }
                  default:
                  {
                     OnCustomProcessUpdateNotification(packet);
                     break;
                  }
               }
            }
         }
      #endregion
      #region Abstract Overrides
      /// <summary>
      /// Searches for an IObject
      /// </summary>
      /// <param name="nOid">OID to search</param>
      /// <returns>IObject, or NULL</returns>
      [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
      public override IObject FindObject( int nOid )
      {
         // The int overloads only widen to long and delegate.
         return FindObject( (long)nOid );
      }

      /// <summary>
      /// Searches for an IObject
      /// </summary>
      /// <param name="nOid">OID to search</param>
      /// <returns>IObject, or NULL</returns>
        public override IObject FindObject(long nOid)
      {
              // Public wrapper: logs a start entry at debug level, delegates to
              // InternalFindObject, and logs the outcome in the finally block. If an exception
              // escapes, retVal is still null, so "did not find" is logged before the exception
              // propagates.
              IObject retVal = null;

              if (Logger.IsDebugEnabled)
              {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
              }
              try
              {
                 retVal = InternalFindObject(nOid);
              }
              catch (Exception e)
              {
                 Logger.DoLog("PrinterSetup.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                 throw;
              }
              finally
              {
                 if (retVal != null)
                 {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this.ToString());
                 }
                 else
                 {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                 }
              }
              return retVal;
      }

      /// <summary>
      /// Searches for an IObject
      /// </summary>
      /// <param name="nOid">OID to search</param>
      /// <returns>IObject, or NULL</returns>
      [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
      public override IObject FindObjectDeep( int nOid )
      {
         return FindObjectDeep( (long)nOid );
      }

      /// <summary>
      /// Searches for an IObject
      /// </summary>
      /// <param name="nOid">OID to search</param>
      /// <returns>IObject, or NULL</returns>
        public override IObject FindObjectDeep(long nOid)
      {
              // Same wrapper pattern around InternalFindObjectDeep, which, unlike
              // InternalFindObject, also searches the Line and both collections.
              IObject retVal = null;

              if (Logger.IsDebugEnabled)
              {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
              }
              try
              {
                 retVal = InternalFindObjectDeep(nOid);
              }
              catch (Exception e)
              {
                 Logger.DoLog("PrinterSetup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                 throw;
              }
              finally
              {
                 if (retVal != null)
                 {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this.ToString());
                 }
                 else
                 {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                 }
              }

              return retVal;
      }

      /// <summary>
      /// Searches for all childs (aggregation & links) and stores it into a dictionary
      /// </summary>
      /// <param name="bOnlyIncludeLoaded">TRUE: only include child's who are already loaded, FALSE: risk an SPI roundtrip.</param>
      /// <param name="nHierarchyLevel">Hierarchy Level on which this object is</param>
      /// <param name="dictServerObjects">Key: SPI Object; Value: hierarchy level pair</param>
      public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         // A null dictionary is rejected up front, because both the internal walk and the count
         // logged in the finally block use it.
         if (dictServerObjects == null)
         {
            throw new ArgumentNullException("dictServerObjects");
         }
         if (Logger.IsDebugEnabled)
         {
             Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
         }
         try
         {
            InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
         }
         catch (Exception e)
         {
            Logger.DoLog("PrinterSetup.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
         finally
         {
            // Logged even on failure, in which case the count reflects whatever was added before
            // the exception.
            Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
         }
      }

      /// <summary>
      /// Collects all IObjects which are no ServerObjects. This method is used for the refresh-process,
      /// so your implemenation should call this method in the derived classes.
      /// </summary>
      /// <param name="childObjects">List, which is should be filled with IObjects</param>
      public override void GetChildSubObjects(List<IObject> childObjects)
      {
         // A null list is rejected before the internal collection walk starts.
         if (childObjects == null)
         {
            throw new ArgumentNullException("childObjects");
         }
         try
         {
            InternalGetChildSubObjects(childObjects);
         }
         catch (Exception e)
         {
            Logger.DoLog("PrinterSetup.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }

      /// <summary>
      /// Search the object hierarchy for an individual object by ID.
      /// This method returns only server objects (e.g. objects with an OID)
      /// </summary>
      /// <param name="nServerObjectId">OID to search</param>
      /// <returns>PrinterSetup, or NULL</returns>
      [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
      public override IObject FindServerObject( int nServerObjectId )
      {
         return FindServerObject( (long)nServerObjectId );
      }

      /// <summary>
      /// Search the object hierarchy for an individual object by ID.
      /// This method returns only server objects (e.g. objects with an OID)
      /// </summary>
      /// <param name="nServerObjectId">OID to search</param>
      /// <returns>PrinterSetup, or NULL</returns>
      public override IObject FindServerObject( long nServerObjectId )
      {
              // Wrapper around InternalFindServerObject with the same debug start entry and
              // outcome logging.
              IObject retVal = null;

              if (Logger.IsDebugEnabled)
              {
                  Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
              }
              try
              {
                 retVal = InternalFindServerObject(nServerObjectId);
              }
              catch (Exception e)
              {
                 Logger.DoLog("PrinterSetup.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                 throw;
              }
              finally
              {
                 if (retVal != null)
                 {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this.ToString());
                 }
                 else
                 {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                 }
              }

              return retVal;
      }

      /// <summary>
      /// This method checks if the IObject is still referenced.
      /// </summary>
      /// <param name="nOid">OID to search for</param>
      /// <returns>
      /// TRUE: IObject is referenced by the PrinterSetup.
      /// FALSE: IObject is not referenced by the PrinterSetup; therefore it is no hierarchy and can't be referenced by SPI.
      ///        Actually you can delete the IObject out of your application.
      /// </returns>
      [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
      public override bool IsReferencedInHierarchy( int nOid )
      {
         return IsReferencedInHierarchy( (long)nOid );
      }

      /// <summary>
      /// This method checks if the IObject is still referenced.
      /// </summary>
      /// <param name="nOid">OID to search for</param>
      /// <returns>
      /// TRUE: IObject is referenced by the PrinterSetup.
      /// FALSE: IObject is not referenced by the PrinterSetup; therefore it is no hierarchy and can't be referenced by SPI.
      ///        Actually you can delete the IObject out of your application.
      /// </returns>
      public override bool IsReferencedInHierarchy( long nOid )
      {
              // Wrapper whose finally block logs the result. If an exception escapes, the logged
              // value is the initial false.
              bool retVal = false;

              if (Logger.IsDebugEnabled)
              {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
              }
              try
              {
                 retVal = InternalIsReferencedInHierarchy(nOid);
              }
              catch (Exception e)
              {
                 Logger.DoLog("PrinterSetup.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                 throw;
              }
              finally
              {
                 Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.ToString());
              }
              return retVal;
      }
        #endregion
      #region Changetracking and Undo
      /// <summary>
      /// Takes only the first property of the operation, passes its id and stored value to
      /// OnCustomUndo, and writes the returned value back into that property. No property of this
      /// class is restored directly here.
      /// </summary>
      void IUndo.Undo( UndoOperation operation )
      {
          UndoProperty thisUndoProperty = operation[0];
         PropertyId propertyId = thisUndoProperty.Id;
         Object oldValue = thisUndoProperty.Value;
         // changetracking for PrinterSetup starts here:
         oldValue = OnCustomUndo( propertyId, oldValue );

         thisUndoProperty.Value = oldValue;
      }

      #endregion
      #region InternalFind- / InternalGetChild- / InternalIsReferenced- / InternalControlSubtype- methods
      /// <summary>
      /// Used for internal purposes
      /// </summary>
      /// <param name="nOid">OID to search</param>
      /// <returns>IObject, or NULL</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override IObject InternalFindObject( int nOid )
      {
         return InternalFindObject( (long)nOid );
      }

      /// <summary>
      /// Used for internal purposes
      /// </summary>
      /// <param name="nOid">OID to search</param>
      /// <returns>IObject, or NULL</returns>
      public override IObject InternalFindObject( long nOid )
      {
         // Shallow search: matches only this object's OID and otherwise asks
         // InternalFindSubObject. The Line coupler is not resolved on this path.
         try
         {
            if (OID_Long == nOid)
            {
               return this;
            }
            return InternalFindSubObject( nOid );
         }
         catch (Exception e)
         {
            Logger.DoLog("PrinterSetup.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }

      /// <summary>
      /// Used for internal purposes
      /// </summary>
      /// <param name="nOid">OID to search</param>
      /// <returns>IObject, or NULL</returns>
      [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
      public override IObject InternalFindObjectDeep( int nOid )
      {
         return InternalFindObjectDeep( (long)nOid );
      }

      /// <summary>
      /// Used for internal purposes
      /// </summary>
      /// <param name="nOid">OID to search</param>
      /// <returns>IObject, or NULL</returns>
      public override IObject InternalFindObjectDeep( long nOid )
      {
         // Deep search in a fixed order: this object, the Line, the Comments dictionary, the
         // ExternalLinks list, then the custom hook. The first match wins.
         try
         {
            IObject retVal = null;
            if (OID_Long == nOid)
            {
               return this;
            }
            // Unlike InternalIsReferencedInHierarchy, this search resolves the Line from the
            // coupler when needed, so a deep search can create the Line proxy as a side effect.
            if (_fieldLine == null && _fieldLineId.IsLoaded)
            {
               _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>( SessionInstance, _fieldLineId );
            }
            if (_fieldLine != null)
            {
               if (_fieldLine.OID_Long == nOid)
               {
                  return _fieldLine;
               }
               retVal = _fieldLine.InternalFindObjectDeep( nOid );
               if (retVal != null)
               {
                  return retVal;
               }
            }
            // Each collection is compared by its own OID before its contents are searched.
            if (_fieldComments != null)
            {
               if (_fieldComments.OID_Long == nOid)
               {
                  return _fieldComments;
               }
               retVal = _fieldComments.InternalFindObjectDeep( nOid );
               if (retVal != null)
               {
                  return retVal;
               }
            }
            if (_fieldExternalLinks != null)
            {
               if (_fieldExternalLinks.OID_Long == nOid)
               {
                  return _fieldExternalLinks;
               }
               retVal = _fieldExternalLinks.InternalFindObjectDeep( nOid );
               if (retVal != null)
               {
                  return retVal;
               }
            }
            // Reached only when nothing above matched; the hook's result, which may be null, is
            // returned as is.
            retVal = OnInternalFindObjectDeep( nOid );
            return retVal;
         }
         catch (Exception e)
         {
            Logger.DoLog("PrinterSetup.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }

      /// <summary>
      /// Used for internal purposes
      /// </summary>
      /// <param name="nServerObjectId">OID to search</param>
      /// <returns>PrinterSetup, or NULL</returns>
      [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
      public override IObject InternalFindServerObject( int nServerObjectId )
      {
         return InternalFindServerObject( (long)nServerObjectId );
      }

      /// <summary>
      /// Used for internal purposes
      /// </summary>
      /// <param name="nServerObjectId">OID to search</param>
      /// <returns>PrinterSetup, or NULL</returns>
      public override IObject InternalFindServerObject( long nServerObjectId )
      {
         // Server-object search: matches this object, then compares the coupler's OID directly and
         // resolves the Line only on a match, then asks each collection and finally the custom
         // hook.
         try
         {
            IObject retVal = null;
            if (OID_Long == nServerObjectId)
            {
               return this;
            }
            // Comparing the coupler's OID first avoids creating a Line proxy for OIDs that do not
            // belong to it.
            if (_fieldLineId.IsLoaded && _fieldLineId.OID == nServerObjectId)
            {
               if (_fieldLine == null)
               {
                  _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>( SessionInstance, _fieldLineId );
               }
               // Logs the object type of the Line that is about to be returned.
               Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldLine.ObjectType);
               return _fieldLine;
            }
            if (_fieldComments != null)
            {
               retVal = _fieldComments.InternalFindServerObject( nServerObjectId );
               if (retVal != null)
               {
                  return retVal;
               }
            }
            if (_fieldExternalLinks != null)
            {
               retVal = _fieldExternalLinks.InternalFindServerObject( nServerObjectId );
               if (retVal != null)
               {
                  return retVal;
               }
            }
            retVal = OnInternalFindServerObject( nServerObjectId );
            return retVal;
         }
         catch (Exception e)
         {
            Logger.DoLog("PrinterSetup.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }

      /// <summary>
      /// Used for internal purposes
      /// </summary>
      /// <param name="bOnlyIncludeLoaded">TRUE: only include child's who are already loaded,
      /// FALSE: risk a SPI roundtrip.</param>
      /// <param name="nHierarchyLevel">Hierarchy Level on which this object is stored</param>
      /// <param name="dictServerObjects">Key: SPI Object; Value: hierarchy level pair</param>
      public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         // Walks the server objects below this one, recording each at one level deeper than the
         // level passed in.
         try
         {
            // Example: called with level 0, the Line is recorded at level 1 and passed level 1 for
            // its own walk, so its children are recorded at level 2.
            nHierarchyLevel = nHierarchyLevel + 1;
            // With bOnlyIncludeLoaded false, the Line is resolved from the coupler even if nobody
            // has read it yet. With true, an unresolved Line and its whole subtree are skipped.
            if (!bOnlyIncludeLoaded && _fieldLine == null && _fieldLineId.IsLoaded)
            {
               _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>( SessionInstance, _fieldLineId );
            }
            if (_fieldLine != null && _fieldLine.IsServerObject)
            {
               // An object already in the dictionary keeps the level it was first recorded at, but
               // its children are still walked again.
               if (!dictServerObjects.ContainsKey( _fieldLine ))
               {
                  dictServerObjects.Add(_fieldLine, nHierarchyLevel);
               }
               _fieldLine.InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            // Collections that are resource objects are left out of the walk.
            if (_fieldComments != null && !_fieldComments.IsResourceObject)
            {
               _fieldComments.InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
            {
               _fieldExternalLinks.InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
         }
         catch (Exception e)
         {
            Logger.DoLog("PrinterSetup.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }

      /// <summary>
      /// Used for internal purposes
      /// </summary>
      /// <param name="childObjects">List, which is should be filled with IObjects</param>
      public override void InternalGetChildSubObjects( List<IObject> childObjects)
      {
         // Collects non-server sub-objects: collections that are resource or named objects are
         // skipped, and the Line is not visited here.
         try
         {
            if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
            {
               _fieldComments.InternalGetChildSubObjects( childObjects);
            }
            if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
            {
               _fieldExternalLinks.InternalGetChildSubObjects( childObjects);
            }
            OnInternalGetChildSubObjects( childObjects);
         }
         catch (Exception e)
         {
            Logger.DoLog("PrinterSetup.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }

      /// <summary>
      /// Used for internal purposes
      /// </summary>
      /// <param name="nOid">OID to search</param>
      /// <returns>TRUE: Object is still used, FALSE: not used</returns>
      [Obsolete( "Please use the new overloaded method which uses OID of type long." )]
      public override bool InternalIsReferencedInHierarchy( int nOid )
      {
         return InternalIsReferencedInHierarchy( (long)nOid );
      }

      /// <summary>
      /// Used for internal purposes
      /// </summary>
      /// <param name="nOid">OID to search</param>
      /// <returns>TRUE: Object is still used, FALSE: not used</returns>
      public override bool InternalIsReferencedInHierarchy( long nOid )
      {
         // Reference check in the same order as the deep search, but it only uses a Line that has
         // already been resolved. If the coupler has never been read, the Line and its subtree are
         // not checked and the answer falls through to the collections and the custom hook.
         try
         {
            if (OID_Long == nOid)
            {
               return true;
            }
            if (_fieldLine != null)
            {
               if (_fieldLine.OID_Long == nOid)
               {
                  return true;
               }
               if (_fieldLine.InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }
            if (_fieldComments != null)
            {
               if (_fieldComments.OID_Long == nOid)
               {
                  return true;
               }
               if (_fieldComments.InternalIsReferencedInHierarchy(nOid))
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
               if (_fieldExternalLinks.InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }
            return OnInternalIsReferencedInHierarchy( nOid );
         }
         catch (Exception e)
         {
            Logger.DoLog("PrinterSetup.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }
      #endregion
   }
}
