/*
 * Client-side proxy for one printer deposition object held on a server. It creates or loads that
 * server object through a per-session service channel, keeps a local mirror of its fields and
 * collections, and sends local edits back over the same channel. Almost every server call runs
 * inside one repeated loop: it checks the session's alive flag, retries communication and socket
 * failures through ReliableChannelHelper until the session's retry limit is reached, and logs and
 * rethrows any other exception. LoadData is the single place where a data contract becomes local
 * state, and the constructors, Reload and the bulk LoadObjects all go through it. Edits to the
 * collection proxies reach the server through change handlers subscribed in LoadData, and
 * server-side changes arrive through the Process*Notification methods. The setters record the
 * previous values with RollbackManager so that IUndo.Undo can swap them back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ExternalLinkData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;
using NamedObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase;
using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using PrinterDepositionData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterDeposition;
using ProFlowAtxData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowAtx;
using ProFlowClassicData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowClassic;
using SqueegeeSetupData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SqueegeeSetup;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy implementation for business object 'PrinterDeposition'.
    /// </summary> 
    /// <Id>1e2050ab-c69c-4a91-8ef9-7fea591ca06a</Id>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class PrinterDeposition : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private fields

        /// <summary>
        /// Cached material object. It stays null until the Material getter, a deep search or a
        /// child walk resolves it from _fieldMaterialId. LoadData sets it back to null on every
        /// load, so the next access resolves it again from the coupler value that load stored.
        /// </summary>
        private PrinterMaterial _fieldMaterial;

        /// <summary>
        /// Ordered list of applicator enum values. LoadData creates it on the first load and only
        /// synchronizes it in place afterwards, so the same proxy instance and its subscribed
        /// change handlers outlive reloads.
        /// </summary>
        private ListProxy<ApplicatorType> _fieldCompatibleApplicatorTypes;

        /// <summary>
        /// Composite sub-object. LoadData reloads it in place or replaces it, a create notification
        /// fills it only while it is empty or still has OID 0, and a delete notification for its
        /// OID clears it.
        /// </summary>
        private SqueegeeSetup _fieldSqueegeeSetup;

        /// <summary>
        /// Follows the same life cycle as _fieldSqueegeeSetup: it is reloaded or replaced by
        /// LoadData, filled by create notifications and cleared by delete notifications.
        /// </summary>
        private ProFlowClassic _fieldProFlowClassic;

        /// <summary>
        /// Follows the same life cycle as the other two composite fields above, driven by LoadData
        /// and the create and delete notifications.
        /// </summary>
        private ProFlowAtx _fieldProFlowAtx;

        /// <summary>
        /// Comments keyed by an int. Each entry also carries a server OID, and LoadData compares
        /// that OID on reloads to decide whether an entry under the same key has to be replaced.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;

        /// <summary>
        /// List of external link sub-objects. Like the other collections it is built once and then
        /// synchronized position by position on later loads, so existing ExternalLink instances are
        /// reused where the helper can match them.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;

        /// <summary>
        /// Starts as an empty string. The setter calls Equals on this field rather than on the
        /// incoming value, so the field must not be null when the setter runs.
        /// </summary>
        private string _fieldLastUpdateInDoraVersion = "";

        /// <summary>
        /// Holds only the referenced material's OID. The setter and Undo store 0 when there is no
        /// material, and its IsLoaded flag decides whether the material can be resolved on demand.
        /// The field is readonly because loads, the setter, notifications and Undo all update this
        /// same instance through SetOID.
        /// </summary>
        private readonly Coupler _fieldMaterialId = new Coupler();

        #endregion // Private Fields

        #region Method: IDeserializationCallback.OnDeserialization

        /// <summary>
        /// Runs after the serializer has rebuilt the object graph. It binds this instance to the
        /// session that is currently initializing deserialization, registers resource objects in
        /// that session's cache as static objects under their OID, and then restores parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // When _session is still null after that call, cache registration is skipped, but the
            // parents below are still restored.
            if (_session != null)
            {
                if (IsResourceObject)
                {
                    // Only resource objects are registered here. Ordinary instances are not added
                    // to the cache during deserialization.
                    _session.ObjectCache.AddStaticObject(OID_Long, this);
                }
            }

            // Parent links are restored for every deserialized instance, whether it is a resource
            // object or not.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor for the 'ProxyBiz.PrinterDeposition' objects.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterDeposition(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterDeposition()
        {
            // Creates a new server object in the session's temporary folder for this type and
            // loads its returned data. The log context labels every message written during
            // construction with this constructor's signature.
            using (new Log4NetRuntimeContextScope("PrinterDeposition()"))
            {
                // The scope is committed only after the retry loop ends. An exception rethrown
                // from inside the loop skips Commit, so the scope is disposed without being
                // committed.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    // retries is advanced only by ReliableChannelHelper through ref; the loop
                    // itself never increments it. The helpers therefore decide how many attempts
                    // are made before the condition stops the loop.
                    Int32 retries = 0;

                    // LockObject serializes server calls and state changes on this instance.
                    // LoadData takes the same lock again from inside this block, which C# lock
                    // statements allow because they are re-entrant on the same thread.
                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is known to be down and is not initializing,
                                // no server call is tried. ForceCheckAlive probes the service and
                                // updates retries, and continue re-tests the loop condition before
                                // anything else happens.
                                if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                else
                                {
                                    // With no folder argument the object is created in the
                                    // session's temporary folder for PrinterDeposition objects.
                                    // The server returns the new object's data, and LoadData turns
                                    // it into local state, including its OID and cache entry.
                                    Int64 oid = SessionInstance.GetTempFolder(ObjectServerType.PrinterDeposition).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(oid));
                                    // A call that returns proves the service reachable, so the
                                    // alive flag is set for later callers, and break ends the
                                    // loop.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Communication and socket failures are treated as transient. The
                                // helper records the attempt through retries, and the loop tries
                                // again unless the limit has been reached.
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                // Any other exception is logged with the constructor's signature
                                // and rethrown unchanged. It leaves the loop at once, and the
                                // transaction scope is not committed.
                                Logger.DoLog("PrinterDeposition(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    ts.Commit();
                }
            }
        }

        /// <summary>
        ///   Creates a new PrinterDeposition proxy object instance 
        ///   in the passed server folder (ProxyBiz.Folder).
        /// </summary>
        /// <param name="folder">Folder in which the server object 
        /// which belongs to this proxy instance is created.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterDepositionProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterDeposition(Folder folder)
        {
            // Same sequence as the parameterless constructor, except that the server object is
            // created directly in the given folder instead of the temporary folder.
            using (new Log4NetRuntimeContextScope("PrinterDeposition(ProxyBiz.Folder folder)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    Int32 retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                else
                                {
                                    // folder.OID_Long is read inside the try block. A null folder
                                    // therefore throws NullReferenceException, which the general
                                    // catch logs and rethrows.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("PrinterDeposition(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Create a new PrinterDeposition proxy object instance which can be saved as a server object.
        /// You can let the server create the server object automatically by calling the "Save" method.
        /// Use "PersistentOid" to get the servers handle for the object.
        /// If you call the Dispose() method, the objects data will stay on the server.
        /// </summary>
        /// <param name="strName">Name of the object.</param>
        /// <param name="strUserText">UserText of the object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterDeposition(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterDeposition(String strName, String strUserText)
        {
            // Creates the server object in the temporary folder with the given name and user text
            // already set by the creation call, so no separate property writes are needed.
            using (new Log4NetRuntimeContextScope("PrinterDeposition(string strName,string strUserText)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    Int32 retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                else
                                {
                                    Int64 oid = SessionInstance.GetTempFolder(ObjectServerType.PrinterDeposition).OID_Long;
                                    // Name and user text are sent exactly as passed. Any rules on
                                    // them are applied by the server call, not by this proxy.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("PrinterDeposition(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Create a new PrinterDeposition proxy object instance which can be saved as a server object.
        /// You can let the server create the server object automatically by calling the "Save" method.
        /// Use "PersistentOid" to get the servers handle for the object.
        /// If you call the Dispose() method, the objects data will stay on the server.
        /// </summary>
        /// <param name="folder">Server folder of the object.</param>
        /// <param name="strName">Name of the object.</param>
        /// <param name="strUserText">UserText of the object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterDeposition(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterDeposition(Folder folder, String strName, String strUserText)
        {
            // Creates the server object in the given folder with name and user text in one server
            // call. The retry, lock and commit handling are the same as in the other creating
            // constructors.
            using (new Log4NetRuntimeContextScope("PrinterDeposition(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    Int32 retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                else
                                {
                                    // A null folder throws when OID_Long is read, and the general
                                    // catch logs and rethrows it.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("PrinterDeposition(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    ts.Commit();
                }
            }
        }

        /// <summary>
        ///   Create a new PrinterDeposition proxy object instance which can be saved as a serverobject.
        ///   You can let the server create the server object automatically by calling the "Save()" method, use
        ///   "PersistentOid" to get the servers handle for the object. If you call the Dispose() method, the objects data will stay on the server.
        /// </summary>
        /// <param name="folder">Folder where to save the server object, which belongs to this proxy instance.</param>
        /// <param name="strName">Name of the object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterDeposition(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterDeposition(Folder folder, String strName)
        {
            // Uses the name-only creation call, so no user text is sent and the server's own user
            // text applies.
            using (new Log4NetRuntimeContextScope("PrinterDeposition(ProxyBiz.Folder folder,string strName)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    Int32 retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                else
                                {
                                    // Created directly in the given folder. As in the other folder
                                    // overloads, folder must not be null.
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("PrinterDeposition(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Session-aware form of the parameterless constructor. The session is passed to the base
        /// constructor before this body runs, and the temporary folder lookup, channel and retry
        /// settings below all go through SessionInstance.
        /// </summary>
        public PrinterDeposition(Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterDeposition(ProxyArch.Session session)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    Int32 retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                else
                                {
                                    // The temporary folder is looked up per session, so two
                                    // sessions create their objects in their own temporary
                                    // folders.
                                    Int64 oid = SessionInstance.GetTempFolder(ObjectServerType.PrinterDeposition).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(oid));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("PrinterDeposition(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Session-aware form of the folder constructor. The object is created in the given folder
        /// through the channel of the passed session.
        /// </summary>
        public PrinterDeposition(Folder folder, Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterDeposition(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    Int32 retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("PrinterDeposition(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Session-aware form of the name and user text constructor. The object is created in the
        /// session's temporary folder.
        /// </summary>
        public PrinterDeposition(String strName, String strUserText, Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterDeposition(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    Int32 retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                else
                                {
                                    Int64 oid = SessionInstance.GetTempFolder(ObjectServerType.PrinterDeposition).OID_Long;
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("PrinterDeposition(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Session-aware form of the constructor that takes a folder, a name and user text.
        /// Creation happens in one server call inside the retry loop.
        /// </summary>
        public PrinterDeposition(Folder folder, String strName, String strUserText, Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterDeposition(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    Int32 retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("PrinterDeposition(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Session-aware form of the constructor that takes a folder and a name. It uses the
        /// name-only creation call.
        /// </summary>
        public PrinterDeposition(Folder folder, String strName, Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterDeposition(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    Int32 retries = 0;

                    lock (LockObject)
                    {
                        while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                    continue;
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                            }
                            catch (System.Exception ex)
                            {
                                Logger.DoLog("PrinterDeposition(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Loads an existing server object by OID. Unlike the creating constructors it opens no
        /// transaction scope, and Load supplies the retry loop.
        /// </summary>
        internal PrinterDeposition(Int64 nOid, Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads an existing server object located by path. The path string is passed to the server
        /// unchanged.
        /// </summary>
        internal PrinterDeposition(String strPath, Session session)
            : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Wraps data already fetched from the server, as LoadObjects does for each bulk result, so
        /// this constructor makes no server call of its own.
        /// </summary>
        internal PrinterDeposition(PrinterDepositionData data, Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The cast throws InvalidCastException when data is some other NamedObjectBase type.
        /// LoadDataFromBase uses as instead and ignores such data.
        /// </summary>
        internal PrinterDeposition(NamedObjectBaseData data, Session session)
            : base(session)
        {
            LoadData((PrinterDepositionData)data);
        }

        /// <summary>
        /// Returns proxies for the requested OIDs. Cached PrinterDeposition instances are taken
        /// first, and the rest are fetched in one LoadMultiple call. The caller's idsOfObjects list
        /// is changed: ids found in the cache are removed from it, so afterwards it holds only the
        /// ids that were sent to the server.
        /// </summary>
        internal static Dictionary<Int64, NamedObjectBase> LoadObjects(List<Int64> idsOfObjects, Session session)
        {
            // Sized for every requested id, since every id can at most add one entry.
            Dictionary<Int64, NamedObjectBase> objects = new Dictionary<Int64, NamedObjectBase>(idsOfObjects.Count);

            // try to get all named objects from cache first
            foreach (Int64 oid in idsOfObjects)
            {
                // as yields null both for a cache miss and for a cached object of another type,
                // and both cases are requested from the server below.
                PrinterDeposition myObject = session.ObjectCache.GetServerObject(oid) as PrinterDeposition;
                if (myObject != null)
                {
                    objects.Add(oid, myObject);
                }
            }

            // remove objects already loaded
            foreach (KeyValuePair<Int64, NamedObjectBase> pair in objects)
            {
                // Removal happens in a second pass because changing idsOfObjects while the first
                // loop enumerates it would throw InvalidOperationException.
                idsOfObjects.Remove(pair.Key);
            }

            // all objects found in cache
            if (idsOfObjects.Count == 0)
            {
                // For example, ids [5, 7] with both found in the cache return both proxies without
                // any server call.
                return objects;
            }

            // Stays null until LoadMultiple returns. The null check further down then leaves only
            // the cached objects in the result.
            Dictionary<Int64, PrinterDepositionData> dataObjects = null;

            Int32 retries = 0;


            // Unlike the instance methods, this static method takes no LockObject and uses the
            // passed session directly for the alive flag, the retry limit and the channel.
            while (retries < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((session.IsServiceAlive == false) && (session.IsInitializing == false))
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref retries);
                        continue;
                    }
                    else
                    {
                        // load the objects missing in the cache from server
                        dataObjects = SessionManager.GetChannel<IPrinterDeposition>("IPrinterDeposition", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, session);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, session);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("PrinterDeposition.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }


            if (dataObjects != null)
            {
                // convert to objects
                foreach (KeyValuePair<Int64, PrinterDepositionData> pair in dataObjects)
                {
                    // Server entries with a null value are skipped, so an id the server could not
                    // resolve is simply absent from the returned dictionary.
                    if (pair.Value != null)
                    {
                        // Each new proxy goes through LoadData, which sets its OID and adds it to
                        // the session's object cache.
                        PrinterDeposition myObject = new PrinterDeposition(pair.Value, session);
                        objects.Add(pair.Key, myObject);
                    }
                }
            }

            return objects;
        }

        /// <summary>
        /// Fetches the object's data by OID inside the retry loop and applies it through LoadData.
        /// It is used by the OID constructor.
        /// </summary>
        private void Load(Int64 nOid)
        {
            Int32 retries = 0;


            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        else
                        {
                            // LoadData runs inside the try, so an exception thrown while applying
                            // the data is treated like a failed call and goes to the matching
                            // catch.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("PrinterDeposition.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same as Load(Int64), except that the server locates the object by its path string.
        /// </summary>
        private void Load(String strPath)
        {
            Int32 retries = 0;


            lock (LockObject)
            {
                while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            continue;
                        }
                        else
                        {
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("PrinterDeposition.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for a base-typed data object. Data of any other type makes the as cast yield
        /// null and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBaseData data)
        {
            PrinterDepositionData objectData = data as PrinterDepositionData;

            if (objectData != null)
            {
                LoadData(objectData);
            }
        }

        /// <summary>
        /// Applies a data contract to this proxy under the instance lock. It fixes the OID, lets
        /// the base class load its shared fields, registers the instance in the session cache, and
        /// then reconciles each field, composite and collection. Collections and composites are
        /// created on the first load and reconciled in place afterwards, so callers holding them
        /// keep valid instances and subscribed handlers.
        /// </summary>
        internal void LoadData(PrinterDepositionData data)
        {
            lock (LockObject)
            {
                // data is dereferenced here, so a null argument throws before any state changes.
                Logger.DoLog("Loading PrinterDeposition with OID: {0}", data.OID_Long);

                // A resource object that is already loaded is never refreshed. Every later call
                // returns here without touching its state, Reload included.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false for the rest of the load and becomes true only at the end,
                // so an exception part-way through leaves the object marked as not loaded.
                IsLoaded = false;

                // A negative OID that the session has already mapped is replaced by its mapped
                // value before use. For example, data.OID_Long -5 with MapOids[-5] = 1234 writes
                // 1234 into both data and this proxy. Unmapped negative OIDs are used unchanged.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);

                // The base class loads its fields after SetOid, so it sees the mapped OID.
                base.LoadData(data);

                // The instance is added to the cache under its final OID on every load, not only
                // on the first.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                _fieldLastUpdateInDoraVersion = data.LastUpdateInDoraVersion;

                // Only the referenced OID is stored here. The Material getter, or one of the
                // search and walk methods, builds the object from this coupler on demand.
                _fieldMaterialId.SetOID(data.Material_Long, SessionInstance);
                _fieldMaterial = null; // load on demand, important to avoid deadlocks

                // First load: the proxy is created here. A resource object gets a proxy with no
                // association id and no change handlers, so this class does not send edits to that
                // list to the server. Other objects subscribe all five list handlers.
                if (_fieldCompatibleApplicatorTypes == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldCompatibleApplicatorTypes = new ListProxy<ApplicatorType>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldCompatibleApplicatorTypes = new ListProxy<ApplicatorType>(SessionInstance, this, AssociationId.PrinterDeposition_m_spCompatibleApplicatorTypes, false, false);

                        _fieldCompatibleApplicatorTypes.ListAdding += OnCompatibleApplicatorTypesAdding;
                        _fieldCompatibleApplicatorTypes.ListRemoving += OnCompatibleApplicatorTypesRemoving;
                        _fieldCompatibleApplicatorTypes.ListClearing += OnCompatibleApplicatorTypesClearing;
                        _fieldCompatibleApplicatorTypes.ListSwapping += OnCompatibleApplicatorTypesSwapping;
                        _fieldCompatibleApplicatorTypes.ListMoving += OnCompatibleApplicatorTypesMoving;
                    }

                    // Each incoming pair maps a sub-object OID (key) to an integer that is cast to
                    // ApplicatorType (value). Items are added in the dictionary's enumeration
                    // order together with their OID.
                    if (data.CompatibleApplicatorTypes_Long_Int != null)
                    {
                        foreach (KeyValuePair<Int64, Int32> pair in data.CompatibleApplicatorTypes_Long_Int)
                        {
                            Int64 oid = pair.Key;
                            _fieldCompatibleApplicatorTypes.AddInternal((ApplicatorType)pair.Value, oid);
                        }
                    }

                }
                else if (data.CompatibleApplicatorTypes_Long_Int != null)
                {
                    // Later loads build a position-indexed map from the incoming pairs in
                    // enumeration order and let SyncInternalSimple reconcile the existing list.
                    // For example, {101: 2, 102: 5} becomes {0: (2, 101), 1: (5, 102)}.
                    Dictionary<Int32, KeyValuePair<ApplicatorType, Int64>> myCol = new Dictionary<Int32, KeyValuePair<ApplicatorType, Int64>>(data.CompatibleApplicatorTypes_Long_Int.Count);
                    Int32 i = 0;
                    foreach (KeyValuePair<Int64, Int32> pair in data.CompatibleApplicatorTypes_Long_Int)
                    {
                        myCol.Add(i, new KeyValuePair<ApplicatorType, Int64>((ApplicatorType)pair.Value, pair.Key));
                        i++;
                    }

                    _fieldCompatibleApplicatorTypes.SyncInternalSimple(myCol);
                }
                else
                {
                    // Null list data on a reload empties the local list instead of keeping the old
                    // entries.
                    _fieldCompatibleApplicatorTypes.ClearInternal();
                }

                // When the existing instance has the same OID and object type, it is reloaded in
                // place, so references held elsewhere stay valid. In every other case an instance
                // is fetched or created and bound to this parent and association.
                if (data.SqueegeeSetup != null)
                {
                    if (_fieldSqueegeeSetup != null && _fieldSqueegeeSetup.OID_Long == data.SqueegeeSetup.OID_Long
                        && _fieldSqueegeeSetup.ObjectType == (ObjectType)data.SqueegeeSetup.ObjectType_Int)
                    {
                        _fieldSqueegeeSetup.LoadData(data.SqueegeeSetup);
                    }
                    else
                    {
                        _fieldSqueegeeSetup = ObjectInstanceHelper.GetOrCreateNonserver<SqueegeeSetupData, SqueegeeSetup>(SessionInstance, data.SqueegeeSetup, this, AssociationId.PrinterDeposition_m_spSqueegeeSetup, false);
                    }
                }
                else
                {
                    // Absent data drops the local sub-object, so the property then returns null.
                    _fieldSqueegeeSetup = null;
                }

                // Reconciled with the same rule as SqueegeeSetup: it is reloaded in place only
                // when both the OID and the object type match.
                if (data.ProFlowClassic != null)
                {
                    if (_fieldProFlowClassic != null && _fieldProFlowClassic.OID_Long == data.ProFlowClassic.OID_Long
                        && _fieldProFlowClassic.ObjectType == (ObjectType)data.ProFlowClassic.ObjectType_Int)
                    {
                        _fieldProFlowClassic.LoadData(data.ProFlowClassic);
                    }
                    else
                    {
                        _fieldProFlowClassic = ObjectInstanceHelper.GetOrCreateNonserver<ProFlowClassicData, ProFlowClassic>(SessionInstance, data.ProFlowClassic, this, AssociationId.PrinterDeposition_m_spProFlowClassic, false);
                    }
                }
                else
                {
                    // Absent data drops the local instance.
                    _fieldProFlowClassic = null;
                }

                // Same reconcile rule again: an instance with matching OID and type is reloaded,
                // and anything else is fetched or created.
                if (data.ProFlowAtx != null)
                {
                    if (_fieldProFlowAtx != null && _fieldProFlowAtx.OID_Long == data.ProFlowAtx.OID_Long
                        && _fieldProFlowAtx.ObjectType == (ObjectType)data.ProFlowAtx.ObjectType_Int)
                    {
                        _fieldProFlowAtx.LoadData(data.ProFlowAtx);
                    }
                    else
                    {
                        _fieldProFlowAtx = ObjectInstanceHelper.GetOrCreateNonserver<ProFlowAtxData, ProFlowAtx>(SessionInstance, data.ProFlowAtx, this, AssociationId.PrinterDeposition_m_spProFlowAtx, false);
                    }
                }
                else
                {
                    // Absent data drops the local instance.
                    _fieldProFlowAtx = null;
                }

                // First load of the comments. The dictionary proxy is constructed with a
                // readOnlyProperties list that holds a single false entry.
                if (_fieldComments == null)
                {
                    List<Boolean> readOnlyProperties = new List<bool>();
                    readOnlyProperties.Add(false);

                    // As with the applicator list, a resource object gets a dictionary proxy
                    // without an association id or server handlers.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, readOnlyProperties);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.PrinterDeposition_m_spComments, false, readOnlyProperties);

                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }
                    
                    // Incoming entries map key to (OID, text). Key, text and OID are added
                    // together so that later loads can compare the OID.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<Int32, KeyValuePair<Int64, String>> pair in data.Comments_CR_Long)
                        {
                            Int32 nKey = pair.Key;
                            String myValue = pair.Value.Value;
                            Int64 myOID = pair.Value.Key;

                            _fieldComments.AddInternal(nKey, myValue, myOID);
                        }
                    }

                }
                else if (data.Comments_CR_Long != null)
                {
                    // Later loads: removedKeys starts as the list of keys the helper returns for
                    // removal. Keys that are replaced below are taken off that list, so the final
                    // pass does not remove an entry that was just re-added.
                    List<Int32> removedKeys = CollectionHelper.GetItemsToBeRemovedSimple<String, Int32, String, Int32>(ref _fieldComments, data.Comments_CR_Long);

                    foreach (KeyValuePair<Int32, KeyValuePair<Int64, String>> pair in data.Comments_CR_Long)
                    {
                        Int32 myKey = pair.Key;
                        String myValue = pair.Value.Value;
                        Int64 myOID = pair.Value.Key;

                        // An entry is left alone only when the same key already holds the same
                        // OID. For example, local {1: OID 10} with incoming {1: OID 10, 3: OID 12}
                        // keeps key 1 as it is and adds key 3.
                        if (_fieldComments.ContainsCollectionRecord(myKey, myOID) == false)
                        {
                            // Same key with a different OID: the old entry is removed first, since
                            // a key holds only one entry, and the new one is added after it.
                            if (_fieldComments.ContainsKey(myKey))
                            {
                                _fieldComments.RemoveInternal(myKey);
                                removedKeys.Remove(myKey);
                            }

                            _fieldComments.AddInternal(myKey, myValue, myOID);
                        }
                    }

                    // The keys still left on the list are removed last, after all additions.
                    foreach (Int32 nToRemove in removedKeys)
                    {
                        _fieldComments.RemoveInternal(nToRemove);
                    }
                }
                else
                {
                    // Null comment data on a reload empties the dictionary.
                    _fieldComments.ClearInternal();
                }

                // First load of the external links. Each data item becomes an ExternalLink whose
                // parent is the list proxy, not this object, and it is added with -1L as its OID
                // argument.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.PrinterDeposition_m_spExternalLinks, false, false);

                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (ExternalLinkData pair in data.ExternalLinks)
                        {
                            ExternalLink item = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, pair, _fieldExternalLinks, AssociationId.PrinterDeposition_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(item, -1L);
                        }
                    }

                }
                else if (data.ExternalLinks != null)
                {
                    // Later loads: myCol maps positions in the incoming list to existing
                    // ExternalLink instances that the helper matched. A matched position reuses
                    // and reloads that instance, and any other position gets or creates one. For
                    // example, three incoming links with myCol keys {0, 2} reload the instances at
                    // positions 0 and 2 and create a new one at position 1.
                    Dictionary<Int64, ExternalLink> myCol = CollectionHelper.GetNewIndexesAndObjects<ExternalLinkData, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                    List<ExternalLink> list = new List<ExternalLink>(data.ExternalLinks.Count);
                    Int32 i = 0;

                    foreach (ExternalLinkData pair in data.ExternalLinks)
                    {
                        ExternalLink datum = null;

                        if (myCol.ContainsKey(i))
                        {
                            datum = myCol[i];
                            datum.LoadData(pair);
                        }
                        else
                        {
                            datum = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, pair, _fieldExternalLinks, AssociationId.PrinterDeposition_m_spExternalLinks, false);
                        }

                        list.Add(datum);

                        i += 1;
                    }

                    // The rebuilt list, in incoming order, is handed to SyncInternal as the
                    // complete new content.
                    _fieldExternalLinks.SyncInternal(list);
                }
                else
                {
                    // Null link data on a reload empties the list.
                    _fieldExternalLinks.ClearInternal();
                }

                // The object type and the completion hook are set only after every field has been
                // applied, so the hook sees fully loaded state.
                UpdateObjectType(ObjectType.PrinterDeposition);

                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads from the server in a single attempt. Unlike Reload it makes no alive check and
        /// no retry, and any failure, communication errors included, is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    PrinterDepositionData data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("PrinterDeposition.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Fetches this object's data again by its current OID inside the retry loop and applies it
        /// through LoadData. For a resource object that is already loaded, LoadData discards the
        /// fetched data.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                Int32 retries = 0;

                lock (LockObject)
                {
                    while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                continue;
                            }
                            else
                            {
                                // The current OID is used, so after LoadData has mapped a negative
                                // OID the reload addresses the mapped object.
                                PrinterDepositionData data = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                        }
                        catch (System.Exception ex)
                        {
                            Logger.DoLog("PrinterDeposition.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion

        #region Event handlers of collections

        /// <summary>
        /// Sends an item added to CompatibleApplicatorTypes to the server as its integer value. It
        /// returns the OID the server assigns to the new entry to the list proxy that raised the
        /// event.
        /// </summary>
        private Int64 OnCompatibleApplicatorTypesAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCompatibleApplicatorTypesAdding"))
            {
                Int64 nSubObjOid = -1;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        nSubObjOid = GetChannel().CompatibleApplicatorTypes_IntAdd2_Long(OID_Long, (Int32)args.Item);
                    }

                    // Each handler commits its own transaction scope, so every list edit is a
                    // separate server transaction.
                    ts.Commit();
                }
                return nSubObjOid;
            }
        }

        /// <summary>
        /// Sends the item's position as CompatibleApplicatorTypes.IndexOf reports it for the list
        /// in its state when the handler runs. It returns -1 because nothing is created.
        /// </summary>
        private Int64 OnCompatibleApplicatorTypesRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCompatibleApplicatorTypesRemoving"))
            {
                Int64 nSubObjOid = -1;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CompatibleApplicatorTypes_IntRemove_Long(OID_Long, CompatibleApplicatorTypes.IndexOf((ApplicatorType)args.Item));
                    }

                    ts.Commit();
                }
                return nSubObjOid;
            }
        }

        /// <summary>
        /// Clears the server-side list with one call. Like every handler here that creates nothing,
        /// it returns -1.
        /// </summary>
        private Int64 OnCompatibleApplicatorTypesClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCompatibleApplicatorTypesClearing"))
            {
                Int64 nSubObjOid = -1;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CompatibleApplicatorTypes_IntClear_Long(OID_Long);
                    }
                    ts.Commit();
                }
                return nSubObjOid;
            }
        }

        /// <summary>
        /// Passes args.Value1 and args.Value2 to the server swap call unchanged. The list proxy
        /// that raises the event decides what they hold.
        /// </summary>
        private Int64 OnCompatibleApplicatorTypesSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCompatibleApplicatorTypesSwapping"))
            {
                Int64 nSubObjOid = -1;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CompatibleApplicatorTypes_IntSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    ts.Commit();
                }
                return nSubObjOid;
            }
        }

        /// <summary>
        /// Passes args.Value1 and args.Value2 to the server move call unchanged, and returns -1.
        /// </summary>
        private Int64 OnCompatibleApplicatorTypesMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCompatibleApplicatorTypesMoving"))
            {
                Int64 nSubObjOid = -1;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CompatibleApplicatorTypes_IntMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    ts.Commit();
                }
                return nSubObjOid;
            }
        }

        /// <summary>
        /// Sends key and text to the server and returns the new entry's OID. The key is unboxed as
        /// Int32, so a key boxed as any other type throws InvalidCastException.
        /// </summary>
        private Int64 OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                Int64 nSubObjOid = -1;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        nSubObjOid = GetChannel().CommentsAdd2_Long(OID_Long, (Int32)args.Key, (String)args.Value);
                    }

                    ts.Commit();
                }
                return nSubObjOid;
            }
        }

        /// <summary>
        /// The server removes the entry by key alone, so the text is not sent.
        /// </summary>
        private Int64 OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                Int64 nSubObjOid = -1;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (Int32)args.Key);
                    }

                    ts.Commit();
                }
                return nSubObjOid;
            }
        }

        /// <summary>
        /// Clears all comments on the server with one call, and returns -1.
        /// </summary>
        private Int64 OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                Int64 nSubObjOid = -1;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }

                    ts.Commit();
                }
                return nSubObjOid;
            }
        }

        /// <summary>
        /// Checks the new link against this object's session before the server call, then sends the
        /// link's own OID. It returns -1, unlike the add handlers for the value collections, which
        /// return the server's new OID.
        /// </summary>
        private Int64 OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                Int64 nSubObjOid = -1;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksAdd_Long(OID_Long, new System.Nullable<Int64>(((ExternalLink)args.Item).OID_Long));
                    }

                    ts.Commit();
                }
                return nSubObjOid;
            }
        }

        /// <summary>
        /// Sends the link's position as ExternalLinks.IndexOf reports it when the handler runs.
        /// </summary>
        private Int64 OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                Int64 nSubObjOid = -1;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }

                    ts.Commit();
                }
                return nSubObjOid;
            }
        }

        /// <summary>
        /// Clears all links on the server with one call.
        /// </summary>
        private Int64 OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                Int64 nSubObjOid = -1;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    ts.Commit();
                }
                return nSubObjOid;
            }
        }

        /// <summary>
        /// Passes both values from the event arguments to the server swap call unchanged.
        /// </summary>
        private Int64 OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                Int64 nSubObjOid = -1;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    ts.Commit();
                }
                return nSubObjOid;
            }
        }

        /// <summary>
        /// Passes both values from the event arguments to the server move call unchanged.
        /// </summary>
        private Int64 OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                Int64 nSubObjOid = -1;

                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    ts.Commit();
                }
                return nSubObjOid;
            }
        }

        #endregion

        #region Properties


        /// <summary>
        /// The last DORA release the printerDeposition was updated  by selecting a profile
        /// </summary> 
        /// <Id>1e39a3c7-bab9-48a5-b485-2198fe38abfb</Id>
        [RangeValue(255)]
        [DefaultValue("")]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoTypeAttribute(PropertyType.Primitive)]
        public String LastUpdateInDoraVersion
        {
            get
            {
                return _fieldLastUpdateInDoraVersion;
            }
            // An unchanged value returns before any transaction or server call. Inside the loop
            // the server is updated first, and only after that call returns is the old value
            // recorded for rollback and the field replaced. A failed call therefore leaves the
            // field and the rollback record as they were.
            set
            {
                using (new Log4NetRuntimeContextScope("set_string LastUpdateInDoraVersion"))
                {
                    // Equals is called on the field, so value may be null, which simply compares
                    // unequal.
                    if (_fieldLastUpdateInDoraVersion.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        Int32 retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    else
                                    {
                                        GetChannel().set_LastUpdateInDoraVersion_Long(OID_Long, value);
                                        // The old value is recorded before the field is
                                        // overwritten, which gives Undo the value it swaps back.
                                        RollbackManager.Set(_fieldLastUpdateInDoraVersion, PropertyId.PrinterDeposition_LastUpdateInDoraVersion, this);
                                        _fieldLastUpdateInDoraVersion = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.DoLog("PrinterDeposition:string LastUpdateInDoraVersion: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        ts.Commit();
                    }
                }
            }
        }


        /// <summary>
        ///   Reference to material.
        /// </summary> 
        /// <Id>e11f1fbf-c51a-489a-9e3d-2833751eab34</Id>
        [Documentation("")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoTypeAttribute(PropertyType.Coupler)]
        public PrinterMaterial Material
        {
            // Resolves the material lazily on first access when the coupler holds a loaded OID.
            // Later reads return the cached object until something resets or replaces it.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.PrinterMaterial Material"))
                {
                    try
                    {
                        // When the coupler is not loaded, the getter returns null without trying
                        // to resolve anything.
                        if ((_fieldMaterial == null) && _fieldMaterialId.IsLoaded)
                        {
                            _fieldMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterMaterial>(SessionInstance, _fieldMaterialId);
                        }
                        return _fieldMaterial;
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("PrinterDeposition:ProxyBiz.PrinterMaterial Material: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Returns early when value equals the cached material, or when a material that was
            // never set is being cleared (coupler not loaded and value null). The session check on
            // value runs before the transaction is opened.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.PrinterMaterial Material"))
                {
                    if ((_fieldMaterial != null && _fieldMaterial.Equals(value)) || (!_fieldMaterialId.IsLoaded && null == value))
                    {
                        return;
                    }

                    ValidateObjectSessionInstances(value);

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        Int32 retries = 0;

                        lock (LockObject)
                        {
                            while (retries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                                        continue;
                                    }
                                    else
                                    {
                                        // Setting uses the reference call with the material's OID
                                        // and points the coupler at it. Clearing uses
                                        // set_Material_Long with null and resets the coupler to 0.
                                        // Both branches record the previous cached object for
                                        // rollback only after the server call, the same order as
                                        // the string setter.
                                        if (value != null)
                                        {
                                            GetChannel().set_MaterialRef_Long(OID_Long, new System.Nullable<Int64>(value.OID_Long));
                                            _fieldMaterialId.SetOID(value.OID_Long, SessionInstance);
                                            RollbackManager.Set(_fieldMaterial, PropertyId.PrinterDeposition_MaterialRef, this);
                                            _fieldMaterial = value;
                                        }
                                        else
                                        {
                                            GetChannel().set_Material_Long(OID_Long, null);
                                            _fieldMaterialId.SetOID(0, SessionInstance);
                                            RollbackManager.Set(_fieldMaterial, PropertyId.PrinterDeposition_MaterialRef, this);
                                            _fieldMaterial = null;
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retries, ex, SessionInstance);
                                }
                                catch (System.Exception ex)
                                {
                                    Logger.DoLog("PrinterDeposition:ProxyBiz.PrinterMaterial Material: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }

                        ts.Commit();
                    }
                }
            }
        }


        /// <summary>
        ///   List of CompatibleApplicatorTypes. Only CONTAINMENT object.
        /// </summary> 
        /// <Id>2744a8c2-202f-49f6-b9e7-675b6a93c8ea</Id>
        [Documentation("")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ApplicatorType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum, PropertyId.ApplicatorTypeCollection_Token1)]
        [PropertyStereoTypeAttribute(PropertyType.Collection)]
        public ListProxy<ApplicatorType> CompatibleApplicatorTypes
        {
            // Returns the proxy built by LoadData, which is null before the first load. Edits made
            // through it reach the server through the handlers subscribed there, except on a
            // resource object.
            get
            {
                return _fieldCompatibleApplicatorTypes;
            }
        }


        /// <summary>
        /// Defines information about a deposition setup using a squeegee 
        /// </summary> 
        /// <Id>8e58c67e-2aa3-461a-82a6-6f08cbb6c1c5</Id>
        [Documentation("")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoTypeAttribute(PropertyType.Composite)]
        public SqueegeeSetup SqueegeeSetup
        {
            // Read-only here; the sub-object is replaced only by LoadData and by server
            // notifications.
            get
            {
                return _fieldSqueegeeSetup;
            }
        }


        /// <summary>
        /// Defines information about a deposition setup using the ProFlow Classic dispenser/placer
        /// </summary> 
        /// <Id>c8b3610e-8559-4dad-bf1a-381632b5ed0a</Id>
        [Documentation("")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoTypeAttribute(PropertyType.Composite)]
        public ProFlowClassic ProFlowClassic
        {
            // Read-only; it changes only through LoadData and notifications, and is null when the
            // server data holds none.
            get
            {
                return _fieldProFlowClassic;
            }
        }


        /// <summary>
        /// Defines information about a deposition setup using the ProFlow Compact high pressure dispenser
        /// </summary> 
        /// <Id>3aca6a60-db29-44dc-8fcd-c4e7835afe61</Id>
        [Documentation("")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoTypeAttribute(PropertyType.Composite)]
        public ProFlowAtx ProFlowAtx
        {
            // Read-only; it changes only through LoadData and notifications, and is null when the
            // server data holds none.
            get
            {
                return _fieldProFlowAtx;
            }
        }


        /// <summary>
        /// Comments to placements of this pad (decision comments)
        /// </summary> 
        /// <Id>ca38c95e-4899-4e75-840e-28aa888f849c</Id>
        [Documentation("Comments")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoTypeAttribute(PropertyType.Collection)]
        public DictionaryProxy<Int32, String> Comments
        {
            // Returns the dictionary proxy from LoadData. Adds, removes and clears through it call
            // the comment handlers unless this is a resource object.
            get
            {
                return _fieldComments;
            }
        }


        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary> 
        /// <Id>C683161A-D473-42c2-BA8E-621F85ED512A</Id>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoTypeAttribute(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            // Returns the list proxy from LoadData. List edits through it call the external link
            // handlers unless this is a resource object.
            get
            {
                return _fieldExternalLinks;
            }
        }

        #endregion // Properties

        #region Additional custom code

        #region IProxy Members

        /// <summary>
        /// Looks up the channel for the IPrinterDeposition contract from SessionManager on every
        /// call instead of keeping it, so each attempt in a retry loop asks for this session's
        /// channel again.
        /// </summary>
        private IPrinterDeposition GetChannel()
        {
            return SessionManager.GetChannel<IPrinterDeposition>("IPrinterDeposition", SessionInstance);
        }

        Object IProxy.GetProxy()
        {
            // Exposes that same per-session channel through IProxy.
            return GetChannel();
        }

        #endregion

        /// <summary>
        /// Applies a server notification that a sub-object was created, routed by association id.
        /// Collections apply their own entries, a composite slot is filled only when it is empty or
        /// still at OID 0, and unknown associations go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.PrinterDeposition_m_spCompatibleApplicatorTypes:
                    _fieldCompatibleApplicatorTypes.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.PrinterDeposition_m_spSqueegeeSetup:
                    // A composite that already has a nonzero OID is kept, so a create notification
                    // for a filled slot, for example one already set by LoadData, changes nothing.
                    if (_fieldSqueegeeSetup == null || _fieldSqueegeeSetup.OID_Long == 0)
                    {
                        _fieldSqueegeeSetup = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<SqueegeeSetup>(SessionInstance, notificationCreate, this);
                        break;
                    }
                    else
                    {
                        break;
                    }
                case AssociationId.PrinterDeposition_m_spProFlowClassic:
                    if (_fieldProFlowClassic == null || _fieldProFlowClassic.OID_Long == 0)
                    {
                        _fieldProFlowClassic = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProFlowClassic>(SessionInstance, notificationCreate, this);
                        break;
                    }
                    else
                    {
                        break;
                    }
                case AssociationId.PrinterDeposition_m_spProFlowAtx:
                    if (_fieldProFlowAtx == null || _fieldProFlowAtx.OID_Long == 0)
                    {
                        _fieldProFlowAtx = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProFlowAtx>(SessionInstance, notificationCreate, this);
                        break;
                    }
                    else
                    {
                        break;
                    }
                case AssociationId.PrinterDeposition_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.PrinterDeposition_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Returns true for the first owner that recognizes the deleted OID. It checks the
        /// applicator list, the three composites, the comments and the external links in that
        /// order, then the custom hook. A deleted composite is also removed from ServerParentNamed
        /// when that is set.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            if (_fieldCompatibleApplicatorTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldSqueegeeSetup != null && _fieldSqueegeeSetup.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldSqueegeeSetup);
                }
                _fieldSqueegeeSetup = null;
                return true;
            }
            if (_fieldProFlowClassic != null && _fieldProFlowClassic.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldProFlowClassic);
                }
                _fieldProFlowClassic = null;
                return true;
            }
            if (_fieldProFlowAtx != null && _fieldProFlowAtx.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldProFlowAtx);
                }
                _fieldProFlowAtx = null;
                return true;
            }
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
        /// Each packet carries a property id, a version and a new value, and SetVersionAndUpdate
        /// receives the matching field by ref together with that version. Packets for the
        /// applicator list, the token and any unlisted id go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket myPacket in notificationUpdate.Packets)
            {
                Int32 myVersion = myPacket.Version;

                switch ((PropertyId)myPacket.PropertyId_Int)
                {
                    case PropertyId.PrinterDeposition_LastUpdateInDoraVersion:
                        this.SetVersionAndUpdate<String>(PropertyId.PrinterDeposition_LastUpdateInDoraVersion, myVersion, ref _fieldLastUpdateInDoraVersion, (String)myPacket.NewValue);
                        break;
                    case PropertyId.PrinterDeposition_MaterialRef:
                        // The material packet's value is unboxed as Int64, so it must hold exactly
                        // a long. It is applied to both the cached object and the coupler.
                        this.SetVersionAndUpdateReference<PrinterMaterial>(PropertyId.PrinterDeposition_MaterialRef, myVersion, ref _fieldMaterial, _fieldMaterialId, (Int64)myPacket.NewValue);
                        break;
                    case PropertyId.PrinterDeposition_SqueegeeSetup:
                        this.SetVersionAndUpdate<SqueegeeSetup>(PropertyId.PrinterDeposition_SqueegeeSetup, myVersion, ref _fieldSqueegeeSetup, (SqueegeeSetup)myPacket.NewValue);
                        break;
                    case PropertyId.PrinterDeposition_ProFlowClassic:
                        this.SetVersionAndUpdate<ProFlowClassic>(PropertyId.PrinterDeposition_ProFlowClassic, myVersion, ref _fieldProFlowClassic, (ProFlowClassic)myPacket.NewValue);
                        break;
                    case PropertyId.PrinterDeposition_ProFlowAtx:
                        this.SetVersionAndUpdate<ProFlowAtx>(PropertyId.PrinterDeposition_ProFlowAtx, myVersion, ref _fieldProFlowAtx, (ProFlowAtx)myPacket.NewValue);
                        break;
                    case PropertyId.PrinterDeposition_Token1:
                    case PropertyId.PrinterDeposition_CompatibleApplicatorTypes:
                    default:
                        OnCustomProcessUpdateNotification(myPacket);
                        break;
                }
            }
        }

        #region IReferentialCheck

        /// <summary>
        /// The int overload widens the id to long and forwards it, so both overloads return the
        /// same result.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds this object or a sub-object through InternalFindObject. The finally block logs the
        /// outcome even when an exception is rethrown, and in that case it logs that nothing was
        /// found, because myObj is still null.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject myObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                myObj = InternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("PrinterDeposition.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (myObj != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, myObj.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }

            return myObj;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObjectDeep that adds a log context, a debug start
        /// message and outcome logging. Exceptions are logged and rethrown.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject myObj = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                }

                try
                {
                    myObj = InternalFindObjectDeep(nOid);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("PrinterDeposition.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (myObj != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, myObj.GetType().Name, ToString());
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                    }
                }

                return myObj;
            }
        }

        /// <summary>
        /// Finds all child ServerObjects for this instance.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, do not get child objects from server which were not loaded.</param>
        /// <param name="nHierarchyLevel">Hierarchy level from object.</param>
        /// <param name="dictServerObjects">Dictionary where child ServerObjects are added.</param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check comes before the try, so the Count read in the finally block
                // never sees a null dictionary.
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
                    // The internal walk increments the hierarchy level itself, so the caller
                    // passes this object's own level.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("PrinterDeposition.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Gets the child subobjects of this object
        /// </summary>
        /// <param name="childObjects">list of child subobjects</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Throws before the walk starts, so a null list never reaches the child methods.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("PrinterDeposition.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Public wrapper around InternalFindServerObject with start and outcome logging. The
        /// finally block logs not found when the search throws.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject myObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                myObj = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("PrinterDeposition.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (myObj != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, myObj.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }

            return myObj;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// The result starts as false, which is also what the finally block logs when the search
        /// throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                Boolean bIsReferenced = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
                }

                try
                {
                    bIsReferenced = InternalIsReferencedInHierarchy(nOid);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("PrinterDeposition.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, ToString());
                }

                return bIsReferenced;
            }
        }
        #endregion IReferentialCheck
        #region IPrivateReferentialCheck
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Matches only this object's own OID or an object found by the base class's
        /// InternalFindSubObject. Unlike InternalFindObjectDeep it does not walk the material or
        /// the collections here.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("PrinterDeposition.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches this object, then the material, the applicator list, the three composites, the
        /// comments and the external links. Each is checked by its own OID first and then searched
        /// recursively, and the custom hook is asked last; the first match wins. Resolving the
        /// material from its coupler is a side effect, so a lookup can fill the cached
        /// _fieldMaterial.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject myObj = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                if (_fieldMaterial == null && _fieldMaterialId.IsLoaded)
                {
                    _fieldMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterMaterial>(SessionInstance, _fieldMaterialId);
                }
                if (_fieldMaterial != null)
                {
                    if (_fieldMaterial.OID_Long == nOid)
                    {
                        return _fieldMaterial;
                    }
                    myObj = ((InternalIObject)_fieldMaterial).InternalFindObjectDeep(nOid);
                    if (myObj != null)
                    {
                        return myObj;
                    }
                }
                if (_fieldCompatibleApplicatorTypes != null)
                {
                    if (_fieldCompatibleApplicatorTypes.OID_Long == nOid)
                    {
                        return _fieldCompatibleApplicatorTypes;
                    }
                    myObj = ((InternalIObject)_fieldCompatibleApplicatorTypes).InternalFindObjectDeep(nOid);
                    if (myObj != null)
                    {
                        return myObj;
                    }
                }
                if (_fieldSqueegeeSetup != null)
                {
                    if (_fieldSqueegeeSetup.OID_Long == nOid)
                    {
                        return _fieldSqueegeeSetup;
                    }
                    myObj = ((InternalIObject)_fieldSqueegeeSetup).InternalFindObjectDeep(nOid);
                    if (myObj != null)
                    {
                        return myObj;
                    }
                }
                if (_fieldProFlowClassic != null)
                {
                    if (_fieldProFlowClassic.OID_Long == nOid)
                    {
                        return _fieldProFlowClassic;
                    }
                    myObj = ((InternalIObject)_fieldProFlowClassic).InternalFindObjectDeep(nOid);
                    if (myObj != null)
                    {
                        return myObj;
                    }
                }
                if (_fieldProFlowAtx != null)
                {
                    if (_fieldProFlowAtx.OID_Long == nOid)
                    {
                        return _fieldProFlowAtx;
                    }
                    myObj = ((InternalIObject)_fieldProFlowAtx).InternalFindObjectDeep(nOid);
                    if (myObj != null)
                    {
                        return myObj;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    myObj = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (myObj != null)
                    {
                        return myObj;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    myObj = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (myObj != null)
                    {
                        return myObj;
                    }
                }

                myObj = OnInternalFindObjectDeep(nOid);
                return myObj;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("PrinterDeposition.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Compares this OID and the material coupler's OID. The coupler is compared without
        /// loading the material, and the material is created only when it matches. Collections and
        /// composites are not compared themselves; each searches its own contents, and the custom
        /// hook is asked last.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject myObj = null;

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                if (_fieldMaterialId.IsLoaded && _fieldMaterialId.OID == nServerObjectId)
                {
                    if (_fieldMaterial == null)
                    {
                        _fieldMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterMaterial>(SessionInstance, _fieldMaterialId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldMaterial.ObjectType);
                    return _fieldMaterial;
                }
                if (_fieldCompatibleApplicatorTypes != null)
                {
                    myObj = ((InternalIObject)_fieldCompatibleApplicatorTypes).InternalFindServerObject(nServerObjectId);
                    if (myObj != null)
                    {
                        return myObj;
                    }
                }
                if (_fieldSqueegeeSetup != null)
                {
                    myObj = ((InternalIObject)_fieldSqueegeeSetup).InternalFindServerObject(nServerObjectId);
                    if (myObj != null)
                    {
                        return myObj;
                    }
                }
                if (_fieldProFlowClassic != null)
                {
                    myObj = ((InternalIObject)_fieldProFlowClassic).InternalFindServerObject(nServerObjectId);
                    if (myObj != null)
                    {
                        return myObj;
                    }
                }
                if (_fieldProFlowAtx != null)
                {
                    myObj = ((InternalIObject)_fieldProFlowAtx).InternalFindServerObject(nServerObjectId);
                    if (myObj != null)
                    {
                        return myObj;
                    }
                }
                if (_fieldComments != null)
                {
                    myObj = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (myObj != null)
                    {
                        return myObj;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    myObj = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (myObj != null)
                    {
                        return myObj;
                    }
                }

                myObj = OnInternalFindServerObject(nServerObjectId);
                return myObj;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("PrinterDeposition.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects the server objects below this one together with their depth. nHierarchyLevel is
        /// incremented first, so a call with level 0 records the material at level 1 and passes 1
        /// down to each child, which increments again for its own children. With bOnlyIncludeLoaded
        /// true an unresolved material is skipped instead of being created.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                if (false == bOnlyIncludeLoaded && _fieldMaterial == null && _fieldMaterialId.IsLoaded)
                {
                    _fieldMaterial = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterMaterial>(SessionInstance, _fieldMaterialId);
                }
                if (_fieldMaterial != null && _fieldMaterial.IsServerObject)
                {
                    // A material collected earlier keeps the level first recorded for it, but its
                    // children are still walked again.
                    if (!dictServerObjects.ContainsKey(_fieldMaterial))
                    {
                        dictServerObjects.Add(_fieldMaterial, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldMaterial).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Children that are resource objects are not walked. The same rule holds for every
                // collection and composite below.
                if (_fieldCompatibleApplicatorTypes != null && !_fieldCompatibleApplicatorTypes.IsResourceObject)
                {
                    ((InternalIObject)_fieldCompatibleApplicatorTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldSqueegeeSetup != null && !_fieldSqueegeeSetup.IsResourceObject)
                {
                    ((InternalIObject)_fieldSqueegeeSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldProFlowClassic != null && !_fieldProFlowClassic.IsResourceObject)
                {
                    ((InternalIObject)_fieldProFlowClassic).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldProFlowAtx != null && !_fieldProFlowAtx.IsResourceObject)
                {
                    ((InternalIObject)_fieldProFlowAtx).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The custom hook receives the already incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("PrinterDeposition.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds no object itself. Only children that are neither resource objects nor named objects
        /// contribute, followed by the custom hook, and the material is not visited.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                if (_fieldCompatibleApplicatorTypes != null && !_fieldCompatibleApplicatorTypes.IsResourceObject && !_fieldCompatibleApplicatorTypes.IsNamedObject)
                {
                    ((InternalIObject)_fieldCompatibleApplicatorTypes).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldSqueegeeSetup != null && !_fieldSqueegeeSetup.IsResourceObject && !_fieldSqueegeeSetup.IsNamedObject)
                {
                    ((InternalIObject)_fieldSqueegeeSetup).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldProFlowClassic != null && !_fieldProFlowClassic.IsResourceObject && !_fieldProFlowClassic.IsNamedObject)
                {
                    ((InternalIObject)_fieldProFlowClassic).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldProFlowAtx != null && !_fieldProFlowAtx.IsResourceObject && !_fieldProFlowAtx.IsNamedObject)
                {
                    ((InternalIObject)_fieldProFlowAtx).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("PrinterDeposition.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true when this object, the material, any collection or composite, or anything
        /// below them has the given OID. Unlike InternalFindObjectDeep it does not resolve the
        /// material from its coupler, so an unresolved material is not checked.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {

                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldMaterial != null)
                {
                    if (_fieldMaterial.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldMaterial).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldCompatibleApplicatorTypes != null)
                {
                    if (_fieldCompatibleApplicatorTypes.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldCompatibleApplicatorTypes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldSqueegeeSetup != null)
                {
                    if (_fieldSqueegeeSetup.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldSqueegeeSetup).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldProFlowClassic != null)
                {
                    if (_fieldProFlowClassic.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldProFlowClassic).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldProFlowAtx != null)
                {
                    if (_fieldProFlowAtx.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldProFlowAtx).InternalIsReferencedInHierarchy(nOid))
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
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }


                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("PrinterDeposition.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region IUndo

        /// <summary>
        /// Reverts the first property of the operation by swapping. The stored value becomes the
        /// field's value, and the current value is written back into the UndoProperty. For example,
        /// a field holding "B" with a stored "A" ends with the field at "A" and the property at
        /// "B", so applying the same operation again restores "B".
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty myProperty = operation[0];
            PropertyId nPropertyId = myProperty.Id;

            Object myUndoValue = myProperty.Value;
            switch (nPropertyId)
            {
                case PropertyId.PrinterDeposition_MaterialRef:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + (_fieldMaterial != null ? _fieldMaterial.ToString() : null) + "] Orig Value = [" + (myUndoValue != null ? myUndoValue.ToString() : null) + "].", "Undo");

                        PrinterMaterial oldValue = _fieldMaterial;

                        // The cast accepts null. Null resets the coupler to OID 0; otherwise the
                        // coupler takes the restored material's OID, so lazy resolution agrees
                        // with the field.
                        _fieldMaterial = (PrinterMaterial)myUndoValue;

                        if (null == _fieldMaterial)
                        {
                            _fieldMaterialId.SetOID(0, SessionInstance);
                        }
                        else
                        {
                            _fieldMaterialId.SetOID(_fieldMaterial.OID_Long, SessionInstance);
                        }
                        myUndoValue = oldValue;
                        break;
                    }
                case PropertyId.PrinterDeposition_LastUpdateInDoraVersion:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + (_fieldLastUpdateInDoraVersion) + "] Orig Value = [" + (myUndoValue != null ? myUndoValue.ToString() : null) + "].", "Undo");
                        String oldValue = _fieldLastUpdateInDoraVersion;
                        // No server call is made here; only the local field is swapped.
                        _fieldLastUpdateInDoraVersion = (String)myUndoValue;
                        myUndoValue = oldValue;
                        break;
                    }

                default:
                    // Other property ids are handled by OnCustomUndo, and its return value is
                    // stored back in the same way.
                    myUndoValue = OnCustomUndo(nPropertyId, myUndoValue);
                    break;
            }
            myProperty.Value = myUndoValue;
        }
        #endregion IUndo


        #endregion
    }
}
