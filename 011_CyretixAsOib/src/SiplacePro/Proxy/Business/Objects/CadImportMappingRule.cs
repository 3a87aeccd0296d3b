/*
 * Keeps a local proxy of one server-side mapping-rule object in step with a remote service reached
 * through the channel from GetChannel. Each constructor, Load, Reload and the Stream setter calls
 * the channel inside the same retry loop and then passes the returned contract data to LoadData.
 * LoadData merges that data into three mirrored parts: the Comments dictionary, the ExternalLinks
 * list and the single Stream sub-object. For objects that are not resource objects, edits to the
 * two collections come back through the On…Adding/Removing handlers as channel calls. Server
 * notifications, undo and the recursive find and enumerate methods all work on those same three
 * fields.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Diagnostics;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;


using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Sealed proxy type that combines the server-object base with deserialization fix-up, access
    /// to the raw channel through IProxy and property undo through IUndo. The SPIEditor attribute
    /// names an editor type by string, so renaming that type breaks the link without a compile
    /// error.
    /// </summary>
    [Serializable,SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class CadImportMappingRule : ServerObjectBase, IDeserializationCallback, IProxy,IUndo
    {
        /// <summary>
        /// Mirror of the server's Comments dictionary keyed by Int32. It stays null until the first
        /// LoadData. After that, LoadData merges into it instead of replacing it, so any event
        /// handlers already attached stay in place.
        /// </summary>
        private DictionaryProxy<Int32,string> _fieldComments;
        /// <summary>
        /// Ordered mirror of the ExternalLinks collection. The first LoadData creates it, and later
        /// loads reconcile it in place with SyncInternal so existing ExternalLink proxies are
        /// reused by position.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// The single Stream sub-object, or null when the server data has none. LoadData, the
        /// Stream setter, create, delete and update notifications, and Undo all replace it, and
        /// each of them keeps its parent and sub-object cache links in step.
        /// </summary>
        private StreamWrapper _fieldStream;
        
        /// <summary>
        /// Runs once the whole serialized graph has been rebuilt. The session has to be attached
        /// first because both the object cache and the parent fix-up below read SessionInstance.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // This function is called when the deserialization process is done.
            // It gives the opportunity to initialize non-serializable fields that must be initialized.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // If the session has been deserilzed this must be made explicitly available to the object.
            if (_session != null && IsResourceObject)
            {
                // Only resource objects are put into the static part of the cache here. If the
                // session is null nothing is registered, yet the parents are still set below.
                _session.ObjectCache.AddStaticObject(OID, this);
            }
            // Instances can be deserialized without being connected to their destined parents,
            // so the parents of the instances are set after deserialization
            SetParentsAfterDeserialization();
        }

        /// <summary>This contructor is obsolete! This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(ProxyArch.Session session) if you are connecting to more than one adapter.</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadImportMappingRule()
        {
            // All work in this constructor runs inside one TransactionScope on SessionInstance.
            // This constructor does not pass a session to the base constructor, so it uses
            // whichever SessionInstance the base class provides.
            using (TransactionScope tx = new TransactionScope(SessionInstance))
            {
                // cntRetry is shared by reference with ReliableChannelHelper, so the helper
                // decides how far each failure moves the loop toward MaxNumberOfRetryAttempts.
                int cntRetry = 0;
                // The loop ends either through the break after a successful LoadData or when
                // cntRetry reaches MaxNumberOfRetryAttempts. In the second case LoadData has never
                // run, and the commit below still executes.
                while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session is known to be down and is not initializing, no server
                        // call is made on this pass. ForceCheckAlive probes the service and
                        // advances cntRetry, and the loop tries again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // ForceCheckAlive receives cntRetry by reference. If it did not
                            // advance the counter, this branch could repeat without end while the
                            // service stayed down.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                        }
                        else
                        {
                            // Create temporary folder to put the object into
                            int nTempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.CadImportMappingRule).OID;

                            // Creates the server object inside a temporary folder obtained for
                            // this object type, because this overload has no target folder. The
                            // server data that comes back, including its OID, then fills the
                            // proxy.
                            Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().CreateFromFolder(
                                nTempFolderOid
                                );
                            // LoadData must run before IsServiceAlive is set and before break, so
                            // the proxy only counts as created once it holds server data.
                            LoadData(data);
                            // A successful round trip marks the service alive again, so later
                            // calls in this session skip ForceCheckAlive.
                            SessionInstance.IsServiceAlive = true;
                            // Leaving the loop here stops any further attempts, so the server
                            // object is created only once for each successful pass.
                            break;
                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        // Communication and socket failures are handed to the helper together with
                        // the retry counter. Any failure other than these two is logged and
                        // rethrown instead of retried.
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                    }
                    catch (Exception e)
                    {                              
                        // Any other exception is logged with this constructor's signature so the
                        // failing overload can be told apart in the log.
                        Logger.DoLog("CadImportMappingRule(): Got exception!", Logger.LogLevel.Error, e);
                        
                        // Rethrowing leaves the using block before tx.Commit(), so the
                        // TransactionScope is disposed without a commit.
                        throw;
                    }
                }
                // The commit happens after the loop, whether it ended by break or by running out
                // of attempts.
                tx.Commit();
            }
        }


        /// <summary>

        /// This contructor is obsolete! This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRuleProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRuleProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadImportMappingRule(Folder folder)
        {
            // Same retry and transaction pattern as the parameterless constructor, but the new
            // object is created directly in the given folder and no temporary folder is requested.
            // A null folder makes folder.OID throw, and the general catch logs and rethrows that
            // exception.
            using (TransactionScope tx = new TransactionScope(SessionInstance))
            {
                int cntRetry = 0;
                while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                        }
                        else
                        {
                            // folder.OID is read again on every attempt, so it must identify a
                            // folder that already exists on the server.
                            Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().CreateFromFolder(
                                folder.OID
                                );
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                        
                        throw;
                    }
                }
                tx.Commit();
            }
        }


        /// <summary>

        /// This contructor is obsolete! This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadImportMappingRule(string strName, string strUserText)
        {
            // Creates the object in a temporary folder and hands strName and strUserText to the
            // server with it. Nothing here checks the strings; they go to the channel as they are.
            using (TransactionScope tx = new TransactionScope(SessionInstance))
            {
                int cntRetry = 0;
                while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                        }
                        else
                        {
                            // Create temporary folder to put the object into
                            int nTempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.CadImportMappingRule).OID;

                            // Uses the name-and-user-text creation call; the parameterless
                            // constructor uses the plain CreateFromFolder. Either way, the data
                            // returned goes through LoadData.
                            Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().CreateFromFolderWithNameUserText(
                                nTempFolderOid,
                                strName, strUserText
                                );
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                    }
                    catch (Exception e)
                    {                                
                        Logger.DoLog("CadImportMappingRule(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        
                        throw;
                    }
                }
                tx.Commit();
            }
        }


        /// <summary>

        /// This contructor is obsolete! This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadImportMappingRule(Folder folder, string strName, string strUserText)
        {
            // Combines an explicit folder with a name and user text. Its retry, logging and commit
            // behaviour matches the other creating constructors.
            using (TransactionScope tx = new TransactionScope(SessionInstance))
            {
                int cntRetry = 0;
                while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                        }
                        else
                        {
                            // The folder's OID takes the place of the temporary folder used by the
                            // overloads that have no folder parameter.
                            Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().CreateFromFolderWithNameUserText(
                                folder.OID,
                                strName, strUserText
                                );
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        
                        throw;
                    }
                }
                tx.Commit();
            }
        }


        /// <summary>

        /// This contructor is obsolete! This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadImportMappingRule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadImportMappingRule(Folder folder, string strName)
        {
            // Creates the object in the given folder with only a name; no user text is sent.
            using (TransactionScope tx = new TransactionScope(SessionInstance))
            {
                int cntRetry = 0;
                while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                        }
                        else
                        {
                            // CreateFromFolderWithName is the only creation call here that takes a
                            // name without user text.
                            Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().CreateFromFolderWithName(
                                folder.OID,
                                strName
                                );
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                    }
                    catch (Exception e)
                    {                                   
                        Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                        
                        throw;
                    }
                }
                tx.Commit();
            }
        }

        /// <summary>Create a object with next free OID.</summary>
        public CadImportMappingRule(ProxyArch.Session session) : base(session)
        {
            // Passes session to the base constructor, so SessionInstance below is that session.
            // This is how the proxy binds to one specific adapter connection. Apart from that, it
            // creates the object in a temporary folder like the parameterless overload.
            using (TransactionScope tx = new TransactionScope(SessionInstance))
            {
                int cntRetry = 0;
                while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                        }
                        else
                        {
                            // Create temporary folder to put the object into
                            int nTempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.CadImportMappingRule).OID;

                            // The temporary folder OID comes from the given session, so the new
                            // object is created on that session's server.
                            Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().CreateFromFolder(
                                nTempFolderOid
                                );
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                    }
                    catch (Exception e)
                    {   
                        Logger.DoLog("CadImportMappingRule(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        
                        throw;
                    }
                }
                tx.Commit();
            }
        }


        /// <summary>Create a object of a specific type with next free OID on given folder.</summary>
        public CadImportMappingRule(Folder folder, ProxyArch.Session session) : base(session)
        {
            // Session-bound counterpart of the folder-only constructor. The object is created
            // inside folder on the server of the given session.
            using (TransactionScope tx = new TransactionScope(SessionInstance))
            {
                int cntRetry = 0;
                while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                        }
                        else
                        {
                            // folder should belong to the same session's server. Nothing here
                            // checks that before the channel call.
                            Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().CreateFromFolder(
                                folder.OID
                                );
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                    }
                    catch (Exception e)
                    {   
                        Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        
                        throw;
                    }
                }
                tx.Commit();
            }
        }


        /// <summary>
        /// Create a object with next free OID.
        /// </summary>

        public CadImportMappingRule(string strName, string strUserText, ProxyArch.Session session) : base(session)
        {
            // Session-bound overload that creates the object in a temporary folder with a name and
            // user text.
            using (TransactionScope tx = new TransactionScope(SessionInstance))
            {
                int cntRetry = 0;
                while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                        }
                        else
                        {
                            // Create temporary folder to put the object into
                            int nTempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.CadImportMappingRule).OID;

                            // The temporary folder is requested per object type, here
                            // ObjectServerType.CadImportMappingRule, before the create call.
                            Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().CreateFromFolderWithNameUserText(
                                nTempFolderOid,
                                strName, strUserText
                                );
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                    }
                    catch (Exception e)
                    {                                   
                        Logger.DoLog("CadImportMappingRule(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        
                        throw;
                    }
                }
                tx.Commit();
            }
        }
        /// <summary>
        /// Create a object of a specific type with next free OID on given folder.
        /// </summary>

        public CadImportMappingRule(Folder folder, string strName, string strUserText, ProxyArch.Session session) : base(session)
        {
            // Session-bound overload with an explicit folder, name and user text.
            using (TransactionScope tx = new TransactionScope(SessionInstance))
            {
                int cntRetry = 0;
                while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                        }
                        else
                        {
                            // Every pass of the loop repeats the whole create call, so a call that
                            // fails on the network is sent again on the next pass.
                            Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().CreateFromFolderWithNameUserText(
                                folder.OID,
                                strName, strUserText
                                );
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                    }
                    catch (Exception e)
                    {   
                        Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        
                        throw;
                    }
                }
                tx.Commit();
            }
        }

        /// <summary>
        /// Session-bound overload that creates the object in folder with only a name, using the
        /// same retry loop and single commit as the others.
        /// </summary>
        public CadImportMappingRule(Folder folder, string strName, ProxyArch.Session session) : base(session)
        {
            using (TransactionScope tx = new TransactionScope(SessionInstance))
            {
                int cntRetry = 0;
                while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                        }
                        else
                        {
                            // After a successful create, the data returned is loaded and the loop
                            // exits. The commit below then closes the transaction.
                            Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().CreateFromFolderWithName(
                                folder.OID,
                                strName
                                );
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockExc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                    }
                    catch (Exception e)
                    {                                   
                        Logger.DoLog("CadImportMappingRule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        
                        throw;
                    }
                }
                tx.Commit();
            }
        }

        /// <summary>Create object from server knowing the OID of the object.</summary>
        internal CadImportMappingRule(int nOid, ProxyArch.Session session) : base(session)
        {
            // Loads an existing object by OID. Unlike the creating constructors, this path opens
            // no TransactionScope.
            Load(nOid);
        }

        /// <summary>Creates object from Path of the SPI context tree.</summary>
        internal CadImportMappingRule(string strPath, ProxyArch.Session session) : base(session)
        {
            // Loads an existing object by its path string instead of its OID. Both use the Load
            // overloads below.
            Load(strPath);
        }

        /// <summary>Creates object with supplied object data. </summary>
        internal CadImportMappingRule(Contracts.Data.Business.Objects.CadImportMappingRule data, ProxyArch.Session session) : base(session)
        {
            // Wraps contract data the caller already holds, with no server round trip.
            LoadData(data);
        }

        /// <summary>Creates object with supplied object data. </summary>
        internal CadImportMappingRule(NamedObjectBase data, ProxyArch.Session session) : base(session)
        {
            // The cast throws InvalidCastException if data is some other NamedObjectBase type.
            // LoadDataFromBase uses "as" instead and simply ignores such data.
            LoadData((Contracts.Data.Business.Objects.CadImportMappingRule)data);
        }


        /// <summary>Load object data from the server database by OID.</summary>
        /// <param name="nOid">Unique object ID.</param>
        /// <remarks>
        /// The object and all its subobjects are loaded in a single call.
        /// </remarks>
        private void Load(int nOid)
        {
            // Retry loop without a TransactionScope, since this only reads. If every attempt
            // fails, the method returns without having loaded anything.
            int cntRetry = 0;
            while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                    }
                    else
                    {
                        // LoadNi returns the object together with its sub-objects, which LoadData
                        // then merges in a single pass.
                        Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().LoadNi(nOid);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException commExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                }
                catch (Exception e)
                {                    
                    Logger.DoLog("CadImportMappingRule.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                    
                    throw;
                }
            }
        }

        /// <summary>Load object data from the server database by path in the SiplaceSetup context tree.</summary>
        /// <param name="strPath">Path to object in the SiplaceSetup context tree.</param>
        /// <remarks>
        /// The object and all its subobjects are loaded in a single call.
        /// </remarks>
        private void Load(string strPath)
        {
            // Same loop as Load(int), but the server finds the object by path.
            int cntRetry = 0;
            while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                    }
                    else
                    {
                        // The OID in the returned data comes from the server, so LoadData sets
                        // this proxy's OID from it.
                        Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().LoadNi(strPath);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException commExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                }
                catch (Exception e)
                {                    
                    Logger.DoLog("CadImportMappingRule.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                    
                    throw;
                }
            }
        }

        /// <summary>Loads object data usually at initialize.</summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            // Try cast data as CadImportMappingRule, in that case use it. Else ignore it and leave the invocation to the subclass.

            Contracts.Data.Business.Objects.CadImportMappingRule dataCadImportMappingRule = data as Contracts.Data.Business.Objects.CadImportMappingRule;
            // Only data of this contract type is loaded. Anything else is silently skipped and
            // leaves the proxy as it was.
            if (dataCadImportMappingRule != null)
            {
                LoadData(dataCadImportMappingRule);
            }
        }

        /// <summary>Load object data.</summary>
        internal void LoadData(Contracts.Data.Business.Objects.CadImportMappingRule data)
        {
            // LockObject makes the whole merge atomic for this proxy, so another thread never sees
            // Comments, ExternalLinks and Stream from two different loads at once.
            lock (LockObject)
            {
                Logger.DoLog("Loading CadImportMappingRule with OID: {0}", data.OID);
                // Resource objects are loaded once only. Later loads return at once, even when the
                // data differs.
                if (IsLoaded && IsResourceObject)
                    return;
                // IsLoaded is cleared first and only set again at the end. If an exception leaves
                // the method early, the proxy stays marked as not loaded.
                IsLoaded = false;

                // A negative OID is a temporary one. If the session has already mapped it,
                // data.OID is rewritten before use. For example, with MapOids containing -5 →
                // 1234, data.OID -5 becomes 1234; an unmapped -5 is kept.
                if (data.OID < 0)  // was temp OID
                {
                    // The ContainsKey check is needed because the same data may be loaded more
                    // than once. After the first rewrite the OID is no longer negative, and an
                    // unmapped key would throw on the indexer.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))  // if data items are loaded repeatedly we have to check before trying the mapping because it could have been done before
                    {
                        data.OID = SessionInstance.MapOids[data.OID];  // use mapping collection to replace the temp OID with the real one
                    }
                }
                // The OID has to be set before base.LoadData and before the cache registration
                // below, because the cache is keyed by OID.
                SetOid(data.OID);
                base.LoadData(data);

                // Registers this proxy under its final OID, which is why the temporary OID mapping
                // above has to come first.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);


                // Init subobject fields

                #region Comments

                if (_fieldComments == null)
                {
                    // The single false entry is handed to the dictionary proxy as its index
                    // setting. Its meaning is defined by DictionaryProxy.
                    List<bool> indexItems = new List<bool>();
                    indexItems.Add(false);
                    // Resource objects get a dictionary without an association id and without
                    // change handlers, so their local edits are not sent to the server by this
                    // class.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<Int32,string>(
                            SessionInstance,
                            this,
                            false,
                            indexItems
                      );
                    }
                    else
                    {
                        // Non-resource dictionaries carry the association id. That id is what
                        // ProcessCreateNotification later uses to route comment notifications to
                        // this collection.
                        _fieldComments = new DictionaryProxy<Int32,string>(
                            SessionInstance,
                            this,
                            AssociationId.CadImportMappingRule_m_spComments,
                            false,
                            indexItems
                      );
                        // The handlers are attached only once, when the dictionary is first
                        // created. Merges on later loads reuse the same instance, so the handlers
                        // are not attached twice.
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);

                    }

                    // Update items
                    if (data.Comments_CR != null)
                            {
                                // Comments_CR maps each key to a pair. Its Value string becomes
                                // the entry and its Key is the third argument to AddInternal.
                                // AddInternal is used so that filling the dictionary does not
                                // raise the handlers above.
                                foreach (KeyValuePair<int,KeyValuePair<Int32,string>> item in data.Comments_CR)
                        {
                            _fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
                        }
                    }

                }
                else
                {
                    // With data present, the merge keeps entries that match, replaces changed
                    // ones, adds new ones and removes the rest. A null Comments_CR clears the
                    // dictionary.
                    if (data.Comments_CR != null)
                    {
                        // Collects the keys that the helper marks for removal against the incoming
                        // records. Entries that are updated in the loop below are taken off this
                        // list so they are not deleted afterwards.
                        List<Int32> indicesToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<string,Int32,string,Int32>(ref _fieldComments, data.Comments_CR);
                        // traverse collection to see which is the new object to be added 

                        foreach(KeyValuePair<int,KeyValuePair<Int32,string>> item in data.Comments_CR)
                        {
                            // check if the object exists or else create one and add it to collection
                            Int32 nInt32 = item.Key;
                            // A key counts as unchanged only when both the key and the record's
                            // Key part match. Example: local {1,2,3} and incoming {1 unchanged, 2
                            // changed, 4 new}. Key 1 is skipped, key 2 is replaced, key 4 is
                            // added.
                            if (!_fieldComments.ContainsCollectionRecord(nInt32, item.Value.Key))
                            {
                                // A changed record under an existing key is removed first, because
                                // adding a key that is already present would clash. Dropping the
                                // key from indicesToBeRemoved stops the final loop from deleting
                                // the fresh entry.
                                if (_fieldComments.ContainsKey(nInt32))
                                {
                                    _fieldComments.RemoveInternal(nInt32);
                                    indicesToBeRemoved.Remove(nInt32);
                                }
                                _fieldComments.AddInternal(nInt32, item.Value.Value, item.Value.Key);
                            }
                        }
                        // Deletes whatever is left, meaning the local keys the helper listed that
                        // were not re-added in the loop above.
                        foreach (Int32 index in indicesToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(index);
                        }
                    }
                    else
                    {
                        // If the server sends no comment records, all local entries are dropped,
                        // using the internal clear so the server is not called back.
                        _fieldComments.ClearInternal();
                    }
                }

                #endregion

                #region ExternalLinks

                // The list is created and filled only on the first load. Later loads take the
                // reconcile branch below.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        // A resource object's list has no association id and no handlers, so
                        // adding, removing, reordering or clearing it locally is not forwarded by
                        // this class.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(
                            SessionInstance,
                            this,
                             false,
                            false
                      );
                    }
                    else
                    {
                        // The association id lets create notifications and GetOrCreateNonserver
                        // link items to this collection.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(
                            SessionInstance,
                            this,
                            AssociationId.CadImportMappingRule_m_spExternalLinks,
                            false,
                            false
                      );
                        // All five list operations go to server calls through the
                        // On…ExternalLinks… handlers further down.
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);

                    }

                    // Update items
                    if (data.ExternalLinks != null)
                    {
                        foreach (Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                        {
                            // GetOrCreateNonserver either reuses a proxy the session already knows
                            // or builds a new one, tied to this collection under the given
                            // association id.
                            ExternalLink sub = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.CadImportMappingRule_m_spExternalLinks);
                            // Passes -1 as the position to AddInternal. The resulting order
                            // follows data.ExternalLinks.
                            _fieldExternalLinks.AddInternal(sub,-1);
                        }
                    }
                }
                else
                {
                    // There is already an existing sub collection
                    if (data.ExternalLinks != null)
                    {
                        // Maps positions in the incoming list to existing local proxies that can
                        // be reused. A position with no entry gets a new proxy in the loop below.
                        Dictionary<int,ExternalLink> oldExternalLinks = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                        // Built in the incoming order, so the list given to SyncInternal is the
                        // exact new sequence. The capacity is the incoming count.
                        List<ExternalLink> newExternalLinks = new List<ExternalLink>(data.ExternalLinks.Count);
                        int i = 0;
                        foreach (Contracts.Data.Business.Objects.ExternalLink subData in data.ExternalLinks)
                        {
                            ExternalLink targetNew = null;
                            // For a reused proxy, LoadData is called on it so it picks up the new
                            // values while keeping its identity. References held elsewhere stay
                            // valid.
                            if(oldExternalLinks.ContainsKey(i))
                            {
                                targetNew = oldExternalLinks[i];
                                targetNew.LoadData(subData);
                            }
                            else
                            {
                                // Positions not found in oldExternalLinks get a proxy from the
                                // session helper, the same way as on the first load.
                                targetNew = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, subData, _fieldExternalLinks, AssociationId.CadImportMappingRule_m_spExternalLinks);
                            }
                            newExternalLinks.Add(targetNew);
                            // i has to advance for every incoming item, because oldExternalLinks
                            // is keyed by position in data.ExternalLinks.
                            i++;
                        }
                        // Replaces the local contents with newExternalLinks in one internal step,
                        // without raising the list change handlers.
                        _fieldExternalLinks.SyncInternal(newExternalLinks);
                    }
                    else
                    {
                        // If the server sends no links, the local list is emptied without calling
                        // the server.
                        _fieldExternalLinks.ClearInternal();
                    }
                }

                #endregion

                #region Stream

                if (data.Stream != null)
                {
                    // The existing Stream proxy is refreshed in place only when both OID and
                    // object type match. Otherwise a new or cached proxy takes its place.
                    if (_fieldStream != null && _fieldStream.OID == data.Stream.OID && (int) _fieldStream.ObjectType == data.Stream.ObjectType_Int)
                    {
                        _fieldStream.LoadData(data.Stream);
                    }
                    else
                    {
                        // The replacement proxy is parented to this object under the Stream
                        // association id.
                        _fieldStream = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(SessionInstance, data.Stream, this, AssociationId.CadImportMappingRule_m_spStream);
                    }
                }
                else
                {
                    // No Stream in the data means none on the proxy. The old proxy is just dropped
                    // here, without the detaching the setter does.
                    _fieldStream = null;
                }

                #endregion

                // Marks the proxy with the concrete object type after all sub-object data is in
                // place.
                UpdateObjectType(ObjectType.CadImportMappingRule);

                // Hook for extra processing, run while the lock is still held and before the
                // object counts as loaded.
                OnLoadDataComplete(data);

                // Set only after every section has succeeded, matching the reset at the start.
                IsLoaded = true;
            }
        }

        /// <summary>Load or reload object </summary>
        internal override void ReloadInitialize()
        {
            try
            {
            // Single attempt with no retry loop and no alive check. Any failure is logged and
            // rethrown to the caller.
            Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().LoadNi(OID);
                this.LoadData(data);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception e)
            {                
                Logger.DoLog("CadImportMappingRule.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }

        /// <summary>Reload object from server.</summary>
        public override void Reload()
        {
            // Reloads from the server by the current OID with the usual retry loop. If every
            // attempt fails, the proxy keeps its old state.
            int cntRetry = 0;
            while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                    }
                    else
                    {
                        // Reuses LoadData, so the three collections and the Stream are merged
                        // instead of recreated. Note that LoadData returns early for resource
                        // objects that are already loaded.
                        Contracts.Data.Business.Objects.CadImportMappingRule data = GetChannel().LoadNi(OID);
                        this.LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                 catch (CommunicationException commExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                }
                catch (Exception e)
                {                
                        Logger.DoLog("CadImportMappingRule.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        
                        throw;
                }
            }
        }

        // Handle events and pass changes to business entity/server

        #region OnSubCollectionChange Events

        private int OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            // The dictionary proxy raises this before adding key and value locally. The server
            // call runs in its own committed transaction.
            int resultChangeCollection = -1;

            using (TransactionScope tx = new TransactionScope(SessionInstance))
            {
                // This is the only comment handler that returns the server's result. Removing and
                // clearing always return -1.
                resultChangeCollection = GetChannel().CommentsAdd2(OID, (int) args.Key, (string) args.Value);
                tx.Commit();
            }

            return resultChangeCollection;
        }

        private int OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            // -1 is returned no matter what the server does; only an exception from the channel
            // call tells the caller about a failure.
            int resultChangeCollection = -1;

            using (TransactionScope tx = new TransactionScope(SessionInstance))
            {
                // Only the key is sent; the server removes that entry from this object's comments.
                GetChannel().CommentsRemove(OID, (int) args.Key);
                tx.Commit();
            }

            return resultChangeCollection;
        }

        private int OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            int resultChangeCollection = -1;

            using (TransactionScope tx = new TransactionScope(SessionInstance))
            {
                // Clears every comment on the server for this OID in one call.
                GetChannel().CommentsClear(OID);
                tx.Commit();
            }

            return resultChangeCollection;
        }

        private int OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
			// Adding sends the link's OID, so the ExternalLink has to exist on the server already.
			int resultChangeCollection = -1;
            using (TransactionScope tx = new TransactionScope(SessionInstance))            
            {
                // Checks that the new item belongs to this object's session before its OID is sent
                // to this session's server.
                ValidateObjectSessionInstances(args.Item);
                GetChannel().ExternalLinksAdd(OID, ((ExternalLink)args.Item).OID);
                tx.Commit();            
            }
            
            return resultChangeCollection;
        }

        private int OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
			int resultChangeCollection = -1;
            using (TransactionScope tx = new TransactionScope(SessionInstance))            
            {
                // Removal is sent by position, not by OID. The index comes from IndexOf on the
                // current list, which is -1 if the item is not found.
                GetChannel().ExternalLinksRemove(OID, ExternalLinks.IndexOf((ExternalLink)args.Item));
                tx.Commit();            
            }
            return resultChangeCollection;
        }

        private int OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
			int resultChangeCollection = -1;
            using (TransactionScope tx = new TransactionScope(SessionInstance))            
            {
                // Clears all links on the server with a single call.
                GetChannel().ExternalLinksClear(OID);
                tx.Commit();            
            }
            return resultChangeCollection;
        }

        private int OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
			int resultChangeCollection = -1;
            using (TransactionScope tx = new TransactionScope(SessionInstance))            
            {
                // Value1 and Value2 are the two positions, passed to the server unchanged.
                GetChannel().ExternalLinksSwap(OID, args.Value1, args.Value2);
                tx.Commit();            
            }
            return resultChangeCollection;
        }

        private int OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
			int resultChangeCollection = -1;
            using (TransactionScope tx = new TransactionScope(SessionInstance))            
            {
                // Moving also passes the two positions from the args unchanged. Their order and
                // meaning follow ListProxy's ListMoving event.
                GetChannel().ExternalLinksMove(OID, args.Value1, args.Value2);
                tx.Commit();            
            }
            return resultChangeCollection;
        }

        #endregion

		// Methods

        #region Comments
        /// <summary>
        /// Comments
        /// </summary>
        [Documentation("Comments"),Model(true), PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType( "int", CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Int)]
        [CollectionType( "string", CollectionTypeAttribute.PartType.Value,1,ObjectStereotype.String)]
        public DictionaryProxy<Int32,string> Comments
        {
            get
            {
                // Returns the live proxy, which is null until the first LoadData. For non-resource
                // objects, edits made through it reach the server through the handlers above.
                return _fieldComments;
            }
        }
        #endregion 

        #region ExternalLinks
        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Documentation("Collection which contains references to external documents."),Model(true), PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType( "ExternalLink", CollectionTypeAttribute.PartType.Value,1,ObjectStereotype.Object)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                // Returns the live list proxy, null before the first load. Its order matches the
                // server's order as of the last LoadData.
                return _fieldExternalLinks;
            }
        }
        #endregion 

        #region Stream
        /// <summary>
        /// The stream contains the mapping rules in a proprietary format.
        /// </summary>
        [
            Documentation("The stream contains the mapping rules in a proprietary format."),
            Model(true), 
            PropertyStereoType(PropertyType.Aggregate), 
            TypeConverter(typeof(ExpandableObjectConverter))
        ]
        public StreamWrapper Stream
        {
            get
            {
                 // Returns the current Stream proxy, which may be null.
                 return _fieldStream;
            }
            set
            {
                // Setting the value the field already holds does nothing, with no server call and
                // no rollback entry. Assigning null while the field is already null goes on to the
                // server call.
                if(_fieldStream != null && _fieldStream.Equals(value))
                    return;
                // Checks that the new value belongs to this session before any server call. The
                // check runs outside the transaction and outside the retry loop.
                ValidateObjectSessionInstances(value);
                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int cntRetry = 0;
                    while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                            }
                            else
                            {
                                // The old Stream is detached only when it really changes.
                                // Otherwise SetParent below would parent the same object again.
                                if (_fieldStream != null && _fieldStream != value)
                                {
                                    _fieldStream.RemoveFromSubObjectCacheAndSetParentNull();
                                }

                                if (value != null)
                                {
                                    // The server is updated before the local field changes, so a
                                    // channel exception leaves the field as it was.
                                    GetChannel().set_Stream(OID, value.OID);
                                    // RollbackManager.Set is called while _fieldStream still holds
                                    // the old value. That old value is what IUndo.Undo later swaps
                                    // back.
                                    RollbackManager.Set(_fieldStream, PropertyId.CadImportMappingRule_Stream, this);
                                    _fieldStream = value;
                                    // The new stream is parented to this object and added to the
                                    // server object's sub-object cache, which lookups and delete
                                    // notifications depend on.
                                    _fieldStream.SetParent(this, false, true);
                                    _fieldStream.AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    // Clearing sends null as the stream OID, and the old value is
                                    // recorded for rollback in the same way.
                                    GetChannel().set_Stream(OID, null);
                                    RollbackManager.Set(_fieldStream, PropertyId.CadImportMappingRule_Stream, this);
                                    _fieldStream = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                // After a successful server update the loop ends. The commit runs
                                // once, after the loop.
                                break;
                            }
                        }
                        catch (CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                        }
                        catch (Exception e)
                        {                            
                            Logger.DoLog("CadImportMappingRule:ProxyBiz.StreamWrapper Stream: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    tx.Commit();
                }
            }
        }
        #endregion 

        #region PopulateRules
        /// <summary>
        /// Asks the server to run PopulateRules on this object and returns the server's flag after
        /// a pass-through hook. Unlike the setters, only unexpected exceptions are logged, by the
        /// outer catch.
        /// </summary>
        public bool PopulateRules()
        {        
            try 
            {
                bool ret = false;
                bool resultOfMethodCall = false;

                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int cntRetry = 0;
                    while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                            }
                            else
                            {
                                // Only this call is retried. The local proxy is not reloaded
                                // afterwards, so a Reload is needed to see any server-side
                                // changes.
                                resultOfMethodCall = GetChannel().PopulateRules(OID);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                        }
                    }
            
                    // If the loop ran out of attempts without a successful call,
                    // resultOfMethodCall is still false and that value is returned.
                    ret = resultOfMethodCall;
                    tx.Commit();
                }

                // The server result goes through OnPopulateRulesBusinessRuleCheck, which in this
                // class returns it unchanged.
                ret = OnPopulateRulesBusinessRuleCheck(ret);
                return ret;
            }
            catch (Exception e)
            {               
                Logger.DoLog("CadImportMappingRule.PopulateRules(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
    
        }


        #endregion
        #region GetMatchedComponentShapeName
        /// <summary>
        /// Sends the given string to the server's matching call for this OID and returns the name
        /// it gives back. The input is passed on unchanged.
        /// </summary>
        public string GetMatchedComponentShapeName(String strValueToCompareForMatch)
        {        
            try 
            {
                String valueToCompareForMatchInputValue = strValueToCompareForMatch;
                string ret = null;
                string resultOfMethodCall = null;

                using (TransactionScope tx = new TransactionScope(SessionInstance))
                {
                    int cntRetry = 0;
                    while (cntRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cntRetry);
                            }
                            else
                            {
                                // The result stays null if no attempt succeeds. null is also what
                                // the caller sees when the server finds no match.
                                resultOfMethodCall = GetChannel().GetMatchedComponentShapeName(OID,  valueToCompareForMatchInputValue );
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException commExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref cntRetry, commExc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref cntRetry, sockExc, SessionInstance);
                        }
                    }
            
                    ret = resultOfMethodCall;
                    tx.Commit();
                }

                // The hook receives both the server result and the original input. Here it returns
                // the result unchanged.
                ret = OnGetMatchedComponentShapeNameBusinessRuleCheck(ret, strValueToCompareForMatch );
                return ret;
            }
            catch (Exception e)
            {               
                Logger.DoLog("CadImportMappingRule.GetMatchedComponentShapeName(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
    
        }


        #endregion
        /// <summary>
        /// Asks SessionManager for this session's ICadImportMappingRule channel by contract name.
        /// Every server call in the class goes through here, so the proxy always talks to its own
        /// session.
        /// </summary>
        private ICadImportMappingRule GetChannel()
        {
            return SessionManager.GetChannel<ICadImportMappingRule>("ICadImportMappingRule", SessionInstance);
        }

        #region IProxy Members

        /// <summary>
        /// Exposes the raw service channel to callers that work through IProxy.
        /// </summary>
        Object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion
        #region Process Notifications

        /// <summary>
        /// Handle creation notifications. For internal use only.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Dispatches on the association id. Comments and external links go to their
            // collections; anything else goes to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.CadImportMappingRule_m_spComments:
                    // Assumes LoadData has already created _fieldComments; if it is still null
                    // this throws NullReferenceException.
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
  
                case AssociationId.CadImportMappingRule_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
    
                case AssociationId.CadImportMappingRule_m_spStream:
                    // A Stream is created from the notification only if none is held yet or the
                    // held one has OID 0. An existing stream with a real OID is kept.
                    if(_fieldStream == null || _fieldStream.OID == 0)
                    {
                        _fieldStream = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StreamWrapper>(SessionInstance, notificationCreate, this);
                    }
                    break;
                // Notifications for associations not listed above go to
                // OnCustomProcessCreateNotification.
                default:
                    // invoke user code
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Handle notifications when sub object is deleted. For internal use only.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int32 nDeleteSubObjectOid)
        {
            // Each container is asked in turn whether it owned the deleted OID, and the first one
            // to report true ends the search. Like the create path, this assumes both collections
            // are already loaded.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            // If the deleted OID is the Stream, it is removed from the named server parent first,
            // when there is one, and then dropped locally.
            if (_fieldStream != null)
            {
                if (_fieldStream.OID == nDeleteSubObjectOid)
                {
                    //  remove from collection in the server, this is found if the deleted object is a server object
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldStream);
                    }
                    _fieldStream = null;
                    return true;
                }
            }

             // invoke user code
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Handle update notifications. For internal use only.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // A single update notification can carry several property packets, and each one is
            // applied in the order received.
            foreach (NotificationUpdatePacket notification in notificationUpdate.Packets)
            {
                Int32 version = notification.Version;

                switch ((PropertyId)notification.PropertyId_Int)
                {
                    case PropertyId.CadImportMappingRule_Stream:
                        // SetVersionAndUpdate takes the packet's version, so it can decide whether
                        // the new Stream value replaces the field passed by reference.
                        this.SetVersionAndUpdate<StreamWrapper>(PropertyId.CadImportMappingRule_Stream, version, ref _fieldStream, (StreamWrapper)notification.NewValue);
                        break;
                    // invoke user code
                    default:                    
                        // Packets for any property other than Stream go to the custom hook.
                        OnCustomProcessUpdateNotification(notification);
                        break;
                }
            }
        }
        #endregion
        #region InternalFindObject

        /// <summary>Find an object from its OID.</summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <remarks>
        ///<para>For internal use only.</para>
        ///</remarks>
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            ProxyArch.Interfaces.IObject fieldObject = null;
            // The debug-only start message is guarded by IsDebugEnabled. The result message in
            // finally is written on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
    
            try
            {
                fieldObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {                
                Logger.DoLog("CadImportMappingRule.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
            finally
            {
                // finally runs even when InternalFindObject throws. fieldObject is then still
                // null, so "did not find" is logged before the exception goes on.
                if (fieldObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, fieldObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
    
            return fieldObject;
        }
        #endregion

        #region InternalFindObjectDeep

        /// <summary>Find an object from its OID.</summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <remarks>
        ///<para>For internal use only.</para>
        ///</remarks>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Same logging wrapper as FindObject, but it delegates to the recursive
            // InternalFindObjectDeep.
            ProxyArch.Interfaces.IObject fieldObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
    
            try
            {
                fieldObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {                
                Logger.DoLog("CadImportMappingRule.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
            finally
            {
                if (fieldObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, fieldObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
    
            return fieldObject;
        }
        #endregion
        #region InternalGetChildServerObjects

        /// <summary>
        ///<para>Recursive methods starts here. Iterates through all objects in collection property and method.</para>
        ///<para>In some cases it may be wise to override this method and avoid to go deeper into the hierarchy tree.</para>
        ///</summary>
        /// <param name="dictServerObjects">An Dictionary object where the child proxy objects are added. The value of the dictionary item is the object hierarchy level.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before any logging, so a null dictionary fails at once with
            // ArgumentNullException.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
           
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
    
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {                
                Logger.DoLog("CadImportMappingRule.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
            finally
            {
                // The count logged is the dictionary's total size, including entries the caller
                // put in before this call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }
        #endregion
        #region InternalGetChildSubObjects

        /// <summary>
        ///<para>Recursive methods starts here. Iterates through all objects in collection property and method.</para>
        ///<para>In some cases it may be wise to override this method and avoid to go deeper into the hierarchy tree.</para>
        ///</summary>
        /// <param name="childObjects">An list object where the child proxy objects are added.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list throws right away. Otherwise the work is delegated, and any exception is
            // logged and rethrown.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {                
                Logger.DoLog("CadImportMappingRule.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }
        #endregion

        #region InternalFindServerObject

        /// <summary>Find a server object from its server OID.</summary>
        /// <param name="nServerObjectId">The server OID of the object to find.</param>
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Logging wrapper around InternalFindServerObject, using the same result logging in
            // finally as FindObject.
            ProxyArch.Interfaces.IObject fieldObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
    
            try
            {
                fieldObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {                
                Logger.DoLog("CadImportMappingRule.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
            finally
            {
                if (fieldObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, fieldObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
    
            return fieldObject;
        }
        #endregion

        #region IsReferencedInHierarchy

        /// <summary>
        ///<para>For internal use only.</para>
        ///<para>Recursive method. Significantly faster version of FindObject().</para>
        ///</summary>
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            // bRet starts as false, so if the search throws, finally logs false before the
            // exception propagates.
            bool bRet = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
    
            try
            {
                bRet = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {                
                Logger.DoLog("CadImportMappingRule.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, ToString());
            }
    
            return bRet;
        }
        #endregion
    
        #region Undo
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is used. The rest of UndoOperation is not
            // touched here.
            UndoProperty item = operation[0];
            PropertyId p = (PropertyId)item.Id;
            Object origValue = item.Value;
    
            switch (p)
            {

                case PropertyId.CadImportMappingRule_Stream:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + p + "] Value ] [" + _fieldStream + "] Orig Value = [" + origValue + "].", "Undo");
                    // The current stream is detached only when it differs from the value being
                    // restored, the same rule the setter follows.
                    if (_fieldStream != null && _fieldStream != (StreamWrapper) origValue)
                    {
                        _fieldStream.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    // Swaps current and recorded values. Example: current S2 and recorded S1 make
                    // the field S1 and the record S2, so undoing again flips them back.
                    object swap = _fieldStream;
                    _fieldStream = (StreamWrapper) origValue;
                    if (_fieldStream != null)
                        {
                        // A restored non-null stream is parented again and put back into the
                        // sub-object cache. A restored null just clears the field.
                        _fieldStream.SetParent(this, false, true);
                        _fieldStream.AddToServerObjectSubObjectCache(this);
                        }
                    origValue = swap;
                    break;
                default:
                    // invoke user code
                    origValue = OnCustomUndo(p, origValue);
                    break;
            }
            // Writing the previous value back into the log entry makes the same entry usable for
            // redo.
            item.Value = origValue;  // change in the log so that redo can redo the change
        }

        #endregion UndoRedo
        #region InternalFindObject

        /// <summary>Find an object from its OID.</summary>
        /// <param name="nOid">The OID of the object to find.</param>
        public override ProxyArch.Interfaces.IObject InternalFindObject(Int32 nOid)
        {
            // A shallow search: it checks this object's OID, then leaves the rest to
            // InternalFindSubObject.
            try
            {
                // Default is comparing this objects oid.
                if (OID == nOid)
                {
                    return this;
                }
    
                // The object was not found in this object, start search in SubObjects
                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {                
                Logger.DoLog("CadImportMappingRule.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }
        #endregion

        #region InternalFindObjectDeep

        /// <summary>
        ///<para>Recursive method. Find an object from its OID.</para>
        ///</summary>
        /// <param name="nOid">The OID of the object to find.</param>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
        {
            try
            {
                // Search order is this object, then Comments, then ExternalLinks, then Stream,
                // then the custom hook. The first match wins.
                ProxyArch.Interfaces.IObject fieldObject = null;
                //////////////////
                //  Comparisons
    
                // Default is comparing this objects oid.
                if (OID == nOid)
                {
                    return this;
                }

                // Start searching object to see if any of them is the object found (by OID)
            if (_fieldComments != null)
            {
                // Each container's contents are searched before the container's own OID is
                // compared.
                fieldObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                if (fieldObject != null)
                {
                    return fieldObject;
                }
                // A collection proxy has an OID of its own, so the collection itself can be the
                // object found.
                if (((IObject)_fieldComments).OID == nOid)
                {
                    return _fieldComments;
                }
            }
            if (_fieldExternalLinks != null)
            {
                fieldObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                if (fieldObject != null)
                {
                    return fieldObject;
                }
                if (((IObject)_fieldExternalLinks).OID == nOid)
                {
                    return _fieldExternalLinks;
                }
            }
            if (_fieldStream != null)
            {
                fieldObject = ((InternalIObject)_fieldStream).InternalFindObjectDeep(nOid);
                if (fieldObject != null)
                {
                    return fieldObject;
                }
                if (_fieldStream.OID == nOid)
                {
                    return _fieldStream;
                }
            }
                // No luck finding it, invoke method that might find it
                 fieldObject = OnInternalFindObjectDeep(nOid);
                return fieldObject;
            }
            catch (Exception e)
            {                
                Logger.DoLog("CadImportMappingRule.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }
        #endregion
        #region InternalFindServerObject

        /// <summary>
        ///<para>Recursive method. Find a server object from its OID.</para>
        ///</summary>
        /// <param name="nServerObjectId">The OID of the server object to find.</param>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            try
            {
                // Unlike the deep search, this compares only the containers' contents, never the
                // OIDs of the collection proxies themselves.
                ProxyArch.Interfaces.IObject fieldObject = null;
    
                //////////////////
                //  Comparisons
    
                // Default is comparing this objects oid.
                if (OID == nServerObjectId)
                {
                    return this;
                }
    
                // Start searching object to see if any of them is the object found (by OID)
            if (_fieldComments != null)
            {
                // Each non-null field is searched in the same order as the deep search, and the
                // first non-null result is returned.
                fieldObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                if (fieldObject != null)
                {
                    return fieldObject;
                }
            }
            if (_fieldExternalLinks != null)
            {
                fieldObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                if (fieldObject != null)
                {
                    return fieldObject;
                }
            }
            if (_fieldStream != null)
            {
                fieldObject = ((InternalIObject)_fieldStream).InternalFindServerObject(nServerObjectId);
                if (fieldObject != null)
                {
                    return fieldObject;
                }
            }
                    // No luck finding it, invoke method that might find it
                fieldObject = OnInternalFindServerObject(nServerObjectId);
                return fieldObject;
            }
            catch (Exception e)
            {               
                Logger.DoLog("CadImportMappingRule.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }
        #endregion

        #region InternalGetChildServerObjects

        /// <summary>
        ///<para>Recursive method. Iterates through all objects in collection property and method.</para>
        ///<para>In some cases it may be wise to override this method and avoid to go deeper into the hierarchy tree.</para>
        ///</summary>
        /// <param name="bOnlyIncludeLoaded">Decide if all child objects should be returned or just those already loaded in the object cache.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level goes up before descending. Example: called with 0 from
                // GetChildServerObjects, the children of Comments, ExternalLinks and Stream are
                // collected at level 1.
                nHierarchyLevel++;
                // Resource objects are skipped, so their children never reach dictServerObjects.
                if (_fieldComments != null && ! ((IObject)_fieldComments).IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && ! ((IObject)_fieldExternalLinks).IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldStream != null && ! ((IObject)_fieldStream).IsResourceObject)
                {
                    ((InternalIObject)_fieldStream).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
    
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
    
            }
            catch (Exception e)
            {                
                Logger.DoLog("CadImportMappingRule.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }
        #endregion

        #region InternalGetChildSubObjects

        /// <summary>
        ///<para>Recursive method. Iterates through all objects in collection property and method. Objects in complex properties are included.</para>
        ///<para>In some cases it may be wise to override this method and avoid to go deeper into the hierarchy tree.</para>
        ///</summary>
        /// <param name="childObjects">An list object where the child proxy objects are added.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // The sub objects may also be children to the parent object
                if (_fieldComments != null  && !((IObject)_fieldComments).IsResourceObject && !((IObject)_fieldComments).IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                // Besides resource objects, named objects are also skipped, leaving only plain
                // sub-objects in childObjects.
                if (_fieldExternalLinks != null  && !((IObject)_fieldExternalLinks).IsResourceObject && !((IObject)_fieldExternalLinks).IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldStream != null  && !((IObject)_fieldStream).IsResourceObject && !((IObject)_fieldStream).IsNamedObject)
                {
                    ((InternalIObject)_fieldStream).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {                
                Logger.DoLog("CadImportMappingRule.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }
        #endregion

        #region InternalIsReferencedInHierarchy

        /// <summary>
        ///<para>Recursive method. Significantly faster version of FindObject().</para>
        ///</summary>
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            try
            {
                // Default is comparing this objects oid.
                if (OID == nOid)
                {
                    return true;
                }

                // Start searching object to see if any of them is the object found (by OID)
            if (_fieldComments != null)
            {
                // Same order and the same contents-before-container check as
                // InternalFindObjectDeep, but it returns only true or false without building a
                // result.
                if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                if(((IObject)_fieldComments).OID == nOid)
                {
                    return true;
                }
            }
            if (_fieldExternalLinks != null)
            {
                if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                if(((IObject)_fieldExternalLinks).OID == nOid)
                {
                    return true;
                }
            }
            if (_fieldStream != null)
            {
                if (((InternalIObject)_fieldStream).InternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
                if(_fieldStream.OID == nOid)
                {
                    return true;
                }
            }
                // Reached only when none of the fields matched; the custom hook has the final say.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {                
                Logger.DoLog("CadImportMappingRule.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                
                throw;
            }
        }
        #endregion
         #region Methods
        /// <summary>
        /// Pass-through hook for PopulateRules. It returns the server's flag unchanged, and any
        /// extra rule applied here would change what callers see.
        /// </summary>
        private bool OnPopulateRulesBusinessRuleCheck(bool ret)
        {
			return ret;
        }

        /// <summary>
        /// Pass-through hook for GetMatchedComponentShapeName that returns proxyReturn unchanged.
        /// The original input is also passed in for any check that needs it.
        /// </summary>
        private string OnGetMatchedComponentShapeNameBusinessRuleCheck(string proxyReturn, String strValueToCompareForMatch)
        {
			return proxyReturn;
        }
        #endregion     
    }
}
#pragma warning restore 1591
