/*
 * Client-side proxy for one server-held bill-of-materials import format: column indexes,
 * delimiters, range indicators, folder paths, a comments dictionary, an external-links list and a
 * coupler to a mapping-rules object. Constructors have the server create the object and pass the
 * returned data to LoadData, which copies fields, builds or reconciles the collection proxies and
 * registers the proxy in the session's object cache. Setters write to the server first, then
 * record the old value with RollbackManager and update the local field; notifications and
 * IUndo.Undo change fields locally only. Server calls run under LockObject in a shared retry loop,
 * mostly inside a TransactionScope committed only on normal exit.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

    /// <summary>
    /// Proxy Class
    /// </summary>
    [Serializable(),
     SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class BillOfMaterialsFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local copies of the server's scalar values. LoadData overwrites them wholesale, each
        /// property setter assigns its field only after the server call has returned, and
        /// ProcessUpdateNotification and IUndo.Undo rewrite them without any server call, so all
        /// four paths must be kept in step when a field is added or renamed.
        /// </summary>
        private bool _fieldTreatConsecutiveDelimitersAsOne;
        private int _fieldRefDesignatorColumnIndex;
        private int _fieldComponentColumnIndex;
        private int _fieldComponentShapeColumnIndex;
        private int _fieldMappingColumnIndex;
        /// <summary>
        /// Null until the first LoadData, then kept for the life of the proxy: later loads
        /// reconcile the entries in place instead of replacing the dictionary, so a reference
        /// obtained through Comments keeps reflecting the current state.
        /// </summary>
        private DictionaryProxy<int, String> _fieldComments;
        /// <summary>
        /// Same lifetime rule as the comments dictionary: built on the first LoadData and
        /// afterwards only synchronized, so references handed out by ExternalLinks stay attached to
        /// this proxy.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// Lazily resolved mapping-rules proxy. A null here means either that no rules are coupled
        /// or that the coupler has an id whose proxy has not been created yet; the getters tell the
        /// two apart through _fieldMappingRulesId.IsLoaded.
        /// </summary>
        private CadImportMappingRule _fieldMappingRules;

        /// <summary>
        /// After the deserialization all event-handlers will be invalid!
        /// This method reactivates all event-handlers.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be attached first, because the cache registration and the parent
            // fix-up below both work through it; the session used is the one the Session class
            // reserves for deserialization, not the one the object had before serialization.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are put back into the object cache here, under OID_Long; the
            // _session check skips registration if no session could be attached.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Runs whether or not the proxy was registered above, so every deserialized instance
            // gets its parent links restored.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// These defaults match the DefaultValue attributes of the matching properties and give the
        /// string setters a non-null field to call Equals on until LoadData first assigns them.
        /// </summary>
        private string _fieldRefDesignatorRangeIndicator = "";
        private string _fieldComponentNameRangeIndicator = "";
        private string _fieldComponentSourceFolder = "";
        private string _fieldComponentTargetFolder = "";
        private string _fieldComponentShapeSourceFolder = "";
        private string _fieldComponentShapeTargetFolder = "";
        /// <summary>
        /// Keeps the mapping-rules OID apart from _fieldMappingRules so the reference is known
        /// without creating the target proxy. It is readonly because the same coupler instance is
        /// updated in place through SetOID by LoadData, the setter, notifications and Undo.
        /// </summary>
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldMappingRulesId = new Coupler();
        /// <summary>
        /// Tab and comma are the starting delimiters, again matching the DefaultValue attributes
        /// declared on FieldDelimiter and ListDelimiter.
        /// </summary>
        private string _fieldFieldDelimiter = "\t";
        private string _fieldListDelimiter = ",";

        /// <summary>
        /// Initializes a new instance of the BillOfMaterialsFormat object. Adds a new BillOfMaterialsFormat to the server's temp folder.
        /// </summary>
        /// <remarks> This constructor is deprecated, please use one of the other constructors with Session parameter.<br/>
        /// 		The other constructors will be removed in future releases, so only constructors with a Session parameter will remain.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormat(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BillOfMaterialsFormat()
        {
            // This overload calls the parameterless base constructor implicitly, so
            // SessionInstance is whatever that constructor sets up. The scope reaches ts.Commit
            // only if no exception escapes the retry loop.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {

                // Counts attempts for this call only; inside the loop it changes solely through
                // the ref parameter of the ReliableChannelHelper calls.
                int nRetryAttempt = 0;
                // Holding LockObject across the whole loop keeps other calls on this proxy from
                // interleaving with the create and the LoadData that follows it.
                lock (LockObject)
                {
                    // The loop ends by break after a successful create, by a rethrown exception,
                    // or once the helpers have advanced nRetryAttempt to MaxNumberOfRetryAttempts.
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // IsInitializing lets the call go ahead while the session is still
                            // starting up, before IsServiceAlive has been confirmed by any round
                            // trip.
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // Without a folder argument the new object is placed in the
                                // session's temp folder for this object type, looked up by
                                // ObjectServerType.
                                long tempOid = SessionInstance.GetTempFolder(ObjectServerType.BillOfMaterialsFormat).OID_Long;
                                // The server creates the object and returns its data contract;
                                // LoadData assigns the OID, copies every field and registers this
                                // proxy in the object cache.
                                LoadData(GetChannel().CreateFromFolder_Long(tempOid));
                            
                                // A successful round trip confirms the service, so later calls
                                // skip the ForceCheckAlive branch until something clears the flag.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                // Service not known to be alive: the helper checks it and may
                                // advance the counter by ref, after which the while condition
                                // decides whether to try again.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comException)
                        {
                            // Communication and socket failures are not rethrown here; the helper
                            // receives the counter by ref and the loop repeats while attempts
                            // remain.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged with this overload's signature and
                            // rethrown unchanged, so ts.Commit below is skipped.
                            Logger.DoLog("BillOfMaterialsFormat(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end of while
                }
                // Runs whenever the loop ends without an escaping exception, which includes the
                // case where the attempt limit was reached before any create succeeded.
                ts.Commit();
            }
        }
        /// <summary>
        /// Initializes a new instance of the BillOfMaterialsFormat object. Adds a new BillOfMaterialsFormat to the server's specified folder.
        /// </summary>
        /// <param name="folder">folder, where BillOfMaterialsFormat is located or should be placed</param>
        /// <remarks> This constructor is deprecated, please use one of the other constructors with Session parameter. <br/>
        /// 		The other constructors  will be removed in future releases, so only constructors with a Session parameter will remain.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormatProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BillOfMaterialsFormat(Folder folder)
        {
            // Same scope, lock and retry structure as the parameterless overload; only the target
            // folder of the create call differs.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {

                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive ||
                                SessionInstance.IsInitializing)
                            {
                                // The caller's folder replaces the temp folder. A null folder
                                // throws NullReferenceException on this line, which is not a
                                // communication error, so the general catch logs and rethrows it.
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // The logged signature names this overload so failures of the
                            // different constructors can be told apart in the log.
                            Logger.DoLog("BillOfMaterialsFormat(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end of while
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the BillOfMaterialsFormat object. Adds a new BillOfMaterialsFormat to the server.
        /// </summary>
        /// <param name="strName">name <see cref="Name">Name</see> of the BillOfMaterialsFormat on the server</param>
        /// <param name="strUserText">value <see cref="UserText">UserText</see> of the BillOfMaterialsFormat on the server</param>
        /// <remarks> This constructor is deprecated, please use one of the other constructors with Session parameter.<br/>
        /// 		The other constructors  will be removed in future releases, so only constructors with a Session parameter will remain.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormat(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BillOfMaterialsFormat(string strName, string strUserText)
        {
            // Like the parameterless overload this one relies on the implicitly constructed
            // session, and it places the object in the temp folder.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {

                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive ||
                                SessionInstance.IsInitializing)
                            {
                                // The temp folder is looked up on every attempt, inside the try,
                                // so a failure of the lookup itself is retried like the create.
                                long tempOid = SessionInstance.GetTempFolder(ObjectServerType.BillOfMaterialsFormat).OID_Long;
                                // Name and user text travel with the create request, so the
                                // returned data, which LoadData copies, already reflects what the
                                // server stored for them.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempOid, strName, strUserText));
                            
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("BillOfMaterialsFormat(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end of while
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// Initializes a new instance of the BillOfMaterialsFormat object. Adds a new BillOfMaterialsFormat to the server.
        /// </summary>
        /// <param name="folder">folder, where BillOfMaterialsFormat is located or should be placed</param>
        /// <param name="strName">name <see cref="Name">Name</see> of the BillOfMaterialsFormat on the server</param>
        /// <param name="strUserText">value <see cref="UserText">UserText</see> of the BillOfMaterialsFormat on the server</param>
        /// <remarks> This constructor is deprecated, please use one of the other constructors with Session parameter.<br/>
        /// 		The other constructors  will be removed in future releases, so only constructors with a Session parameter will remain.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BillOfMaterialsFormat(Folder folder, string strName, string strUserText)
        {
            // Combines the explicit folder of the folder overload with the name and user text of
            // the named overload.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {

                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive ||
                                SessionInstance.IsInitializing)
                            {
                                // folder is dereferenced inside the try, so a null folder ends in
                                // the general catch and is rethrown as in the folder-only
                                // overload.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end of while
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// Initializes a new instance of the BillOfMaterialsFormat object. Adds a new BillOfMaterialsFormat to the server.
        /// </summary>
        /// <param name="folder">folder, where BillOfMaterialsFormat is located or should be placed</param>
        /// <param name="strName">name <see cref="Name">Name</see> of the BillOfMaterialsFormat on the server</param>
        /// <remarks> This constructor is deprecated, please use one of the other constructors with Session parameter.<br/>
        /// 		The other constructors  will be removed in future releases, so only constructors with a Session parameter will remain.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BillOfMaterialsFormat(Folder folder, string strName)
        {
            // Folder-and-name overload without user text; otherwise the same retry and commit
            // rules apply.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {

                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive ||
                                SessionInstance.IsInitializing)
                            {
                                // Only a name is sent; CreateFromFolderWithName_Long takes no
                                // user-text argument.
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end of while
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the BillOfMaterialsFormat object. Adds a new BillOfMaterialsFormat to the server's temp folder.
        /// </summary>
        public BillOfMaterialsFormat(Session session)
            : base(session)
        {
            // Unlike the obsolete overloads, base(session) binds the proxy to the given session
            // first, so GetTempFolder, GetChannel and the retry limit below all come from that
            // session.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {

                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // Same temp-folder placement as the parameterless overload, but
                                // resolved through the explicitly supplied session.
                                long tempOid = SessionInstance.GetTempFolder(ObjectServerType.BillOfMaterialsFormat).OID_Long;
                                LoadData(GetChannel().CreateFromFolder_Long(tempOid));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("BillOfMaterialsFormat(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end of while
                }
                // Committed only after the loop has ended without an escaping exception.
                ts.Commit();
            }
        }
        /// <summary>
        /// Initializes a new instance of the BillOfMaterialsFormat object. Adds a new BillOfMaterialsFormat to the server's specified folder.
        /// </summary>
        /// <param name="folder">folder, where BillOfMaterialsFormat is located or should be placed</param>
        public BillOfMaterialsFormat(Folder folder, Session session)
            : base(session)
        {
            // Session-bound counterpart of the obsolete folder overload; the folder's OID_Long is
            // sent to the server as is.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {

                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive ||
                                SessionInstance.IsInitializing)
                            {
                                // A null folder throws here and is logged and rethrown by the
                                // general catch, leaving the transaction uncommitted.
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("BillOfMaterialsFormat(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end of while
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the BillOfMaterialsFormat object. Adds a new BillOfMaterialsFormat to the server.
        /// </summary>
        /// <param name="strName">name <see cref="Name">Name</see> of the BillOfMaterialsFormat on the server</param>
        /// <param name="strUserText">value <see cref="UserText">UserText</see> of the BillOfMaterialsFormat on the server</param>
        public BillOfMaterialsFormat(string strName, string strUserText, Session session)
            : base(session)
        {
            // Session-bound counterpart of the name and user-text overload, creating the object in
            // the session's temp folder.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {

                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // The temp folder comes from the session passed to base, not from
                                // the implicitly constructed one used by the obsolete overload.
                                long tempOid = SessionInstance.GetTempFolder(ObjectServerType.BillOfMaterialsFormat).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempOid, strName, strUserText));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("BillOfMaterialsFormat(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end of while
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// Initializes a new instance of the BillOfMaterialsFormat object. Adds a new BillOfMaterialsFormat to the server.
        /// </summary>
        /// <param name="folder">folder, where BillOfMaterialsFormat is located or should be placed</param>
        /// <param name="strName">name <see cref="Name">Name</see> of the BillOfMaterialsFormat on the server</param>
        /// <param name="strUserText">value <see cref="UserText">UserText</see> of the BillOfMaterialsFormat on the server</param>
        public BillOfMaterialsFormat(Folder folder, string strName, string strUserText, Session session)
            : base(session)
        {
            // Session-bound overload taking folder, name and user text together.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {

                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive ||
                                SessionInstance.IsInitializing)
                            {
                                // All three creation arguments go in one server call, so the
                                // object never exists on the server without its name and user
                                // text.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end of while
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// Initializes a new instance of the BillOfMaterialsFormat object. Adds a new BillOfMaterialsFormat to the server.
        /// </summary>
        /// <param name="folder">folder, where BillOfMaterialsFormat is located or should be placed</param>
        /// <param name="strName">name <see cref="Name">Name</see> of the BillOfMaterialsFormat on the server</param>
        public BillOfMaterialsFormat(Folder folder, string strName, Session session)
            : base(session)
        {
            // Session-bound overload taking folder and name only.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {

                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive ||
                                SessionInstance.IsInitializing)
                            {
                                // Like the obsolete folder-and-name overload, the server receives
                                // no user text.
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                            }
                        }
                        catch (System.ServiceModel.CommunicationException comException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    } //end of while
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Loads an existing server object by OID through Load(long); no TransactionScope is opened
        /// because nothing is written.
        /// </summary>
        internal BillOfMaterialsFormat(long nOid, Session session) : base(session)
        {
            Load(nOid);
        }
        /// <summary>
        /// Loads an existing server object by its path string instead of its OID.
        /// </summary>
        internal BillOfMaterialsFormat(string strPath, Session session) : base(session)
        {
            Load(strPath);
        }
        /// <summary>
        /// Wraps data that has already been fetched, as LoadObjects does, without another server
        /// call.
        /// </summary>
        internal BillOfMaterialsFormat(Contracts.Data.Business.Objects.BillOfMaterialsFormat data, Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when data is another NamedObjectBase
        /// subtype, unlike LoadDataFromBase, which silently skips mismatched data.
        /// </summary>
        internal BillOfMaterialsFormat(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            LoadData((Contracts.Data.Business.Objects.BillOfMaterialsFormat)data);
        }

        /// <summary>
        /// Batch loader returning proxies keyed by OID: ids already cached as BillOfMaterialsFormat
        /// come from the cache, the rest are fetched with one LoadMultiple call. Cached ids are
        /// removed from idsOfObjects, so the caller's list is changed. Example: ids [10, 11, 12]
        /// with 11 cached gives result {11}, the list becomes [10, 12], and if the server answers
        /// {10: data, 12: null} the result ends as {11, 10}, with 12 left out.
        /// </summary>
        internal static Dictionary<long,NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            Dictionary<long, NamedObjectBase> result = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

            //Check for all idsOfObjects, if they are already in the cache
            //if yes fill them into the result-List
            Dictionary<long, Contracts.Data.Business.Objects.BillOfMaterialsFormat> serverMessage = null;

            // A cached object of some other type fails the as-cast, so its id stays in the list
            // and is fetched from the server.
            foreach (long idNamedObject in idsOfObjects.ToArray())
            {
                object inCache = session.ObjectCache.GetServerObject(idNamedObject);
                BillOfMaterialsFormat notYetLoaded = inCache as BillOfMaterialsFormat;
                if (notYetLoaded != null)
                {
                    result.Add(idNamedObject, notYetLoaded); //object was already in cache, so add it to the result-List
                }
            }

            // Ids are removed only after the scan, so the cache check above works on a complete
            // snapshot of the request.
            foreach (KeyValuePair<long, NamedObjectBase> objectBase in result)
            {
                // remove all objects which were already in the cache
                idsOfObjects.Remove(objectBase.Key);
            }

            // When every id was found in the cache, no server call is made and serverMessage stays
            // null.
            if (idsOfObjects.Count > 0)
            {
                // No lock is taken: this is a static method, so there is no instance LockObject,
                // and no TransactionScope since the call only reads.
                int nRetryAttempt = 0;
                while (nRetryAttempt < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (session.IsServiceAlive ||
                            session.IsInitializing)
                        {
                            // One call for all remaining ids. The channel is resolved through
                            // SessionManager directly because a static method has no instance
                            // GetChannel to use.
                            serverMessage = SessionManager.GetChannel<Contracts.Service.Business.Objects.IBillOfMaterialsFormat>("IBillOfMaterialsFormat", session).LoadMultiple(idsOfObjects);

                            session.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            ReliableChannelHelper.ForceCheckAlive(session, ref nRetryAttempt);
                        }
                    }
                    catch (System.ServiceModel.CommunicationException comException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, session);
                    }
                    catch (System.Net.Sockets.SocketException sockException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, session);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("BillOfMaterialsFormat.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                } //end of while
            }
            // Still null if the attempt limit ran out without a response, in which case only the
            // cached objects are returned.
            if (serverMessage != null)
            {
                foreach (KeyValuePair<long, Contracts.Data.Business.Objects.BillOfMaterialsFormat> keyValuePair in serverMessage)
                {
                    // Ids the server answered with null are skipped, so the result can hold fewer
                    // entries than ids were requested.
                    if (keyValuePair.Value != null)
                    {
                        // The internal data constructor runs LoadData, which also adds the new
                        // proxy to the session's object cache under its OID.
                        BillOfMaterialsFormat newObject = new BillOfMaterialsFormat(keyValuePair.Value, session);
                        result.Add(keyValuePair.Key, newObject);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Fetches by OID with the shared retry loop under LockObject; the loop rules match the
        /// constructors, including logging and rethrowing non-communication exceptions.
        /// </summary>
        private void Load(long nOid)
        {
            int nRetryAttempt = 0;
            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            // LoadNi_Long returns the raw data contract; LoadData below turns it
                            // into proxy state before the service is marked alive.
                            Contracts.Data.Business.Objects.BillOfMaterialsFormat loadedData = GetChannel().LoadNi_Long(nOid);

                            LoadData(loadedData);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                    }
                    catch (System.ServiceModel.CommunicationException comException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("BillOfMaterialsFormat.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                } //end of while
            }
        }
        /// <summary>
        /// Same as Load(long) but addresses the object by path through LoadNi.
        /// </summary>
        private void Load(string strPath)
        {
            int nRetryAttempt = 0;
            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive ||
                            SessionInstance.IsInitializing)
                        {
                            Contracts.Data.Business.Objects.BillOfMaterialsFormat loadedData = GetChannel().LoadNi(strPath);

                            LoadData(loadedData);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                    }
                    catch (System.ServiceModel.CommunicationException comException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("BillOfMaterialsFormat.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                } //end of while
            }
        }

        /// <summary>
        /// Entry point for a base-typed contract. Data of any other type is ignored without error,
        /// leaving this proxy unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.BillOfMaterialsFormat btype = data as Contracts.Data.Business.Objects.BillOfMaterialsFormat;
            if (btype != null)
            {
                LoadData(btype);
            }
        }
        /// <summary>
        /// Central transfer of a data contract into this proxy, used by the constructors, Load,
        /// Reload and LoadDataFromBase. It holds LockObject throughout and sets IsLoaded to true
        /// only at the end, after the scalars, both collections and the coupler are in place.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.BillOfMaterialsFormat data)
        {
            lock (LockObject)
            {
                // data is dereferenced here already, so a null argument throws before any state
                // has been touched.
                Logger.DoLog("Loading BillOfMaterialsFormat with OID: {0}", data.OID_Long);
                // A resource object that has loaded once is never overwritten, so Reload and any
                // later load leave its fields exactly as they are.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // Cleared for the duration of the load; if an exception escapes part way through,
                // the proxy stays marked as not loaded.
                IsLoaded = false;

                // A temporary negative OID is replaced by the server OID recorded in MapOids. The
                // contract itself is modified, so with MapOids[-5] = 1234 both data.OID_Long and
                // this proxy end up with 1234.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and before the cache registration, so both
                // see the final, mapped id.
                SetOid(data.OID_Long);
                base.LoadData(data);

                // Registered under OID_Long after the mapping above, so lookups by the server id
                // find this proxy.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // Scalars are copied straight into the fields, with no server call and no
                // RollbackManager entry, unlike the property setters.
                _fieldTreatConsecutiveDelimitersAsOne = data.TreatConsecutiveDelimitersAsOne;
                _fieldRefDesignatorColumnIndex = data.RefDesignatorColumnIndex;
                _fieldComponentColumnIndex = data.ComponentColumnIndex;
                _fieldComponentShapeColumnIndex = data.ComponentShapeColumnIndex;
                _fieldMappingColumnIndex = data.MappingColumnIndex;
                _fieldRefDesignatorRangeIndicator = data.RefDesignatorRangeIndicator;
                _fieldComponentNameRangeIndicator = data.ComponentNameRangeIndicator;
                _fieldComponentSourceFolder = data.ComponentSourceFolder;
                _fieldComponentTargetFolder = data.ComponentTargetFolder;
                _fieldComponentShapeSourceFolder = data.ComponentShapeSourceFolder;
                _fieldComponentShapeTargetFolder = data.ComponentShapeTargetFolder;
                _fieldFieldDelimiter = data.FieldDelimiter;
                _fieldListDelimiter = data.ListDelimiter;

                // First load: build the dictionary proxy and fill it from data.Comments_CR_Long,
                // whose values pair a long id (Key) with the comment text (Value).
                if (_fieldComments == null)
                {
                    List<bool> spiEnumFlagCommentsKeys = new List<bool>();
                    spiEnumFlagCommentsKeys.Add(false);
                    // Resource objects get a proxy without an association id and without change
                    // handlers, so edits to their comments are not forwarded to the server by this
                    // class.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, String>(SessionInstance, this, false
                                                            , spiEnumFlagCommentsKeys);
                    }
                    else
                    {
                        // Other objects get a proxy tied to the comments association, and the
                        // three handlers wired below send each add, remove and clear to the
                        // server.
                        _fieldComments = new DictionaryProxy<int, String>(SessionInstance, this, AssociationId.BillOfMaterialsFormat_m_spComments, false
                                                            , spiEnumFlagCommentsKeys);
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                    }

                    // A null collection in the data leaves the new dictionary empty.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> keyValuePair in data.Comments_CR_Long)
                        {
                            _fieldComments.AddInternal(keyValuePair.Key, keyValuePair.Value.Value, keyValuePair.Value.Key);
                        }
                    }
                }
                else
                {
                    // Later loads reconcile the existing dictionary instead of replacing it, so
                    // the proxy returned by Comments stays the same instance.
                    if (data.Comments_CR_Long != null)
                    {
                        // The list returned here drives the final removal loop: keys still in it
                        // after the loop below are removed from the dictionary.
                        List<int> existingKeys = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

                        foreach (KeyValuePair<int, KeyValuePair<long, string>> keyValuePair in data.Comments_CR_Long)
                        {
                            int key = keyValuePair.Key;
                            string value = keyValuePair.Value.Value;
                            long oid = keyValuePair.Value.Key;

                            // An entry whose key and id already match is left untouched. Example:
                            // local {1: id 7, 2: id 8} and data {1: id 7, 2: id 9} keep key 1; for
                            // key 2 the old entry is removed, 2 is taken off existingKeys and the
                            // new entry is added.
                            if (!_fieldComments.ContainsCollectionRecord(key, oid))
                            {
                                if (_fieldComments.ContainsKey(key))
                                {
                                    _fieldComments.RemoveInternal(key);
                                    // Taking the key off existingKeys keeps the removal loop below
                                    // from deleting the entry that is re-added on the next line.
                                    existingKeys.Remove(key);
                                }

                                _fieldComments.AddInternal(key, value, oid);
                            }
                        }
                        // Removes the keys reported by the helper that were not replaced above.
                        foreach (int existingKey in existingKeys)
                        {
                            _fieldComments.RemoveInternal(existingKey);
                        }
                    }
                    else
                    {
                        // A null collection in the data empties the local dictionary.
                        _fieldComments.ClearInternal();
                    }
                }

                // Same build-or-reconcile scheme for the external-links list, with the same split
                // between resource objects and other objects.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false
                                                            , false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.BillOfMaterialsFormat_m_spExternalLinks, false
                                                            , false);
                        // Five handlers cover add, remove, clear, swap and move, each forwarding
                        // the change to the server under this object's OID.
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (Contracts.Data.Business.Objects.ExternalLink tempExternalLinks in data.ExternalLinks)
                        {
                            // GetOrCreateNonserver supplies the proxy for each contract entry,
                            // given the list and association the entry belongs to.
                            ExternalLink newExternalLinks = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, tempExternalLinks, _fieldExternalLinks, AssociationId.BillOfMaterialsFormat_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(newExternalLinks);
                        }
                    }
                }
                else
                {

                    if (data.ExternalLinks != null)
                    {
                        // Maps positions in data.ExternalLinks to existing proxies that can be
                        // reused; positions without a match get a proxy from GetOrCreateNonserver
                        // instead.
                        Dictionary<long, ExternalLink> indexsAndObjects = CollectionHelper.GetNewIndexesAndObjects(this._fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> tempObjects = new List<ExternalLink>(data.ExternalLinks.Count);

                        // i is the position in data.ExternalLinks and is looked up as a key of
                        // indexsAndObjects.
                        int i = 0;
                        foreach (Contracts.Data.Business.Objects.ExternalLink tempExternalLinks in data.ExternalLinks)
                        {
                            ExternalLink newExternalLinks = null;
                            if (indexsAndObjects.ContainsKey(i))
                            {
                                newExternalLinks = indexsAndObjects[i];
                                // A reused proxy is refreshed in place from the contract, so
                                // references to it held elsewhere stay valid.
                                newExternalLinks.LoadData(tempExternalLinks);
                            }
                            else
                            {
                                newExternalLinks = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, tempExternalLinks, _fieldExternalLinks, AssociationId.BillOfMaterialsFormat_m_spExternalLinks, false);
                            }
                            tempObjects.Add(newExternalLinks);
                            ++i;
                        }

                        // SyncInternal receives the complete list in server order, so the local
                        // list ends up in the same order as data.ExternalLinks.
                        _fieldExternalLinks.SyncInternal(tempObjects);
                    }
                    else
                    {
                        // As with comments, a null list in the data empties the local one.
                        _fieldExternalLinks.ClearInternal();
                    }
                }

                // Only the coupler's id is updated; the proxy is dropped so the next MappingRules
                // get resolves it again from the new id.
                _fieldMappingRulesId.SetOID(data.MappingRules_Long, SessionInstance);
                _fieldMappingRules = null;

                // UpdateObjectType and the OnLoadDataComplete hook run before IsLoaded is set, so
                // they still see the proxy as loading.
                UpdateObjectType(ObjectType.BillOfMaterialsFormat);
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Single-attempt reload with no retry loop and no IsServiceAlive check: any exception,
        /// including communication errors, is logged and rethrown. On success it marks the service
        /// alive.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    Contracts.Data.Business.Objects.BillOfMaterialsFormat data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("BillOfMaterialsFormat.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Refreshes from the server by OID_Long through the retry loop; for a resource object that
        /// has loaded once, LoadData returns early and the fetched data is discarded.
        /// </summary>
        public override void Reload()
        {
            int nRetryAttempt = 0;
            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive ||
                             SessionInstance.IsInitializing)
                        {
                            Contracts.Data.Business.Objects.BillOfMaterialsFormat data = GetChannel().LoadNi_Long(OID_Long);

                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        else
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                        }
                    }
                    catch (System.ServiceModel.CommunicationException comException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sockException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("BillOfMaterialsFormat.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                } //end of while
            }
        }

        /// <summary>
        /// Raised by the comments proxy when an entry is added. It sends key and value to the
        /// server and returns the id the server assigns; the unboxing casts throw
        /// InvalidCastException unless the key is a boxed int and the value a string. There is no
        /// retry loop, so a channel exception leaves the using block without Commit.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long newOid = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    newOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                }
                ts.Commit();
            }

            return newOid;
        }
        /// <summary>
        /// Removal is sent by key only, and the handler returns -1, as do all the other change
        /// handlers except the comment add.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {

            long newOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                }
                ts.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// Clears all comments of this object on the server in one call; no per-entry calls are
        /// made.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long newOid = -1;
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsClear_Long(OID_Long);
                }
                ts.Commit();
            }

            return newOid;
        }
        /// <summary>
        /// ValidateObjectSessionInstances runs before the lock and before the server call, so
        /// anything it throws happens before anything is sent. The server then receives the link's
        /// OID, not its contents.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long newOid = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                }
                ts.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// The server is addressed by position, read from ExternalLinks at call time, so the item
        /// must still be in the list when this handler runs.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long newOid = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                }
                ts.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// Clears the server list for this object in one call, inside its own transaction.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long newOid = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksClear_Long(OID_Long);
                }
                ts.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// Value1 and Value2 are forwarded unchanged, in that order, to ExternalLinksSwap_Long.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long newOid = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                ts.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// Moves use the same two arguments, passed in the same order to ExternalLinksMove_Long
        /// without checks here.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long newOid = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                }
                ts.Commit();
            }
            return newOid;
        }

        #region Properties
        /// <summary>
        /// Treat consecutive delimiters as one.
        /// </summary>		
        [Model(true),
        PropertyStereoType(PropertyType.Primitive),
        DefaultValue(false),
        Documentation("Treat consecutive delimiters as one.")]
        public bool TreatConsecutiveDelimitersAsOne
        {
            get { return _fieldTreatConsecutiveDelimitersAsOne; }
            set
            {
                // An unchanged value returns early, without a server call, transaction or rollback
                // entry.
                if (_fieldTreatConsecutiveDelimitersAsOne.Equals(value))
                {
                    return;
                }
                else
                {
                    // The scope spans the whole retry loop, so one commit covers whichever attempt
                    // succeeded.
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive ||
                                        SessionInstance.IsInitializing)
                                    {
                                        // Order matters: the server write comes first, so if it
                                        // throws, neither the rollback record nor the local field
                                        // changes; RollbackManager then receives the old value
                                        // before the field is overwritten.
                                        GetChannel().set_TreatConsecutiveDelimitersAsOne_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldTreatConsecutiveDelimitersAsOne, PropertyId.BillOfMaterialsFormat_TreatConsecutiveDelimitersAsOne, this);
                                        _fieldTreatConsecutiveDelimitersAsOne = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    // Non-communication failures are logged with the property's
                                    // name and rethrown, skipping the commit and leaving the field
                                    // unchanged.
                                    Logger.DoLog("BillOfMaterialsFormat:bool TreatConsecutiveDelimitersAsOne: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } //end of while
                        }
                        ts.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Index of the column of the reference designator
        /// </summary>		
        [Model(true),
        PropertyStereoType(PropertyType.Primitive),
        DefaultValue(0),
        Documentation("Index of the column of the reference designator")]
        public int RefDesignatorColumnIndex
        {
            get { return _fieldRefDesignatorColumnIndex; }
            set
            {
                // Equals on int compares by value, so assigning the current index is a no-op with
                // no server traffic.
                if (_fieldRefDesignatorColumnIndex.Equals(value))
                {
                    return;
                }
                else
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive ||
                                        SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_RefDesignatorColumnIndex_Long(OID_Long, value);
                                        // The rollback entry pairs the previous index with its
                                        // PropertyId, which IUndo.Undo later uses to pick the
                                        // field to restore.
                                        RollbackManager.Set(_fieldRefDesignatorColumnIndex, PropertyId.BillOfMaterialsFormat_RefDesignatorColumnIndex, this);
                                        _fieldRefDesignatorColumnIndex = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("BillOfMaterialsFormat:int RefDesignatorColumnIndex: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } //end of while
                        }
                        ts.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Index of the column, which contains the component name.
        /// </summary>		
        [Model(true),
        PropertyStereoType(PropertyType.Primitive),
        DefaultValue(0),
        Documentation("Index of the column, which contains the component name.")]
        public int ComponentColumnIndex
        {
            get { return _fieldComponentColumnIndex; }
            set
            {
                // Same write-first pattern as RefDesignatorColumnIndex for the component column.
                if (_fieldComponentColumnIndex.Equals(value))
                {
                    return;
                }
                else
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive ||
                                        SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_ComponentColumnIndex_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldComponentColumnIndex, PropertyId.BillOfMaterialsFormat_ComponentColumnIndex, this);
                                        // Assigning after the rollback record keeps the recorded
                                        // value the one that was current before this set.
                                        _fieldComponentColumnIndex = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("BillOfMaterialsFormat:int ComponentColumnIndex: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } //end of while
                        }
                        ts.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Index of the column, which contains the component shape name.
        /// </summary>		
        [Model(true),
        PropertyStereoType(PropertyType.Primitive),
        DefaultValue(0),
        Documentation("Index of the column, which contains the component shape name.")]
        public int ComponentShapeColumnIndex
        {
            get { return _fieldComponentShapeColumnIndex; }
            set
            {
                // Early return for an unchanged value, as in the other index setters.
                if (_fieldComponentShapeColumnIndex.Equals(value))
                {
                    return;
                }
                else
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive ||
                                        SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_ComponentShapeColumnIndex_Long(OID_Long, value);
                                        // The previous shape column index is what RollbackManager
                                        // keeps; the new one exists only on the server until the
                                        // next line runs.
                                        RollbackManager.Set(_fieldComponentShapeColumnIndex, PropertyId.BillOfMaterialsFormat_ComponentShapeColumnIndex, this);
                                        _fieldComponentShapeColumnIndex = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("BillOfMaterialsFormat:int ComponentShapeColumnIndex: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } //end of while
                        }
                        ts.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Index of the column, which contains the component shape mapping information.
        /// </summary>		
        [Model(true),
        PropertyStereoType(PropertyType.Primitive),
        DefaultValue(0),
        Documentation("Index of the column, which contains the component shape mapping information.")]
        public int MappingColumnIndex
        {
            get { return _fieldMappingColumnIndex; }
            set
            {
                // Early return for an unchanged mapping column index.
                if (_fieldMappingColumnIndex.Equals(value))
                {
                    return;
                }
                else
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive ||
                                        SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_MappingColumnIndex_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldMappingColumnIndex, PropertyId.BillOfMaterialsFormat_MappingColumnIndex, this);
                                        // Local field is written only after both the server call
                                        // and the rollback record have succeeded.
                                        _fieldMappingColumnIndex = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("BillOfMaterialsFormat:int MappingColumnIndex: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } //end of while
                        }
                        ts.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Comments
        /// </summary>		
        [Model(true),
        CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1),
        CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2),
        PropertyStereoType(PropertyType.Collection),
        TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
        Documentation("Comments")]
        public DictionaryProxy<int, String> Comments
        {
            // Returns the live dictionary proxy built by LoadData, or null before the first load;
            // changes through it reach the server via the handlers, except on resource objects.
            get { return _fieldComments; }
        }

        /// <summary>
        /// Contains the string which is used as reference designator range indicator.
        /// </summary>		
        [Model(true),
        PropertyStereoType(PropertyType.Primitive),
        DefaultValue(""),
        RangeValue(50),
        Documentation("Contains the string which is used as reference designator range indicator.")]
        public string RefDesignatorRangeIndicator
        {
            get { return _fieldRefDesignatorRangeIndicator; }
            set
            {
                // String.Equals is ordinal and case-sensitive, so a change in case alone is still
                // sent to the server.
                if (_fieldRefDesignatorRangeIndicator.Equals(value))
                {
                    return;
                }
                else
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive ||
                                        SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_RefDesignatorRangeIndicator_Long(OID_Long, value);
                                        // The old string, not the new one, is recorded for undo.
                                        RollbackManager.Set(_fieldRefDesignatorRangeIndicator, PropertyId.BillOfMaterialsFormat_RefDesignatorRangeIndicator, this);
                                        _fieldRefDesignatorRangeIndicator = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("BillOfMaterialsFormat:string RefDesignatorRangeIndicator: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } //end of while
                        }
                        ts.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>		
        [Model(true),
        CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1),
        PropertyStereoType(PropertyType.Collection),
        TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
        Documentation("Collection which contains references to external documents.")]
        public ListProxy<ExternalLink> ExternalLinks
        {
            // Returns the live list proxy built by LoadData; its handlers forward edits to the
            // server for objects that are not resource objects.
            get { return _fieldExternalLinks; }
        }

        /// <summary>
        /// Contains the string, which is used as component name range indicator.
        /// </summary>		
        [Model(true),
        PropertyStereoType(PropertyType.Primitive),
        DefaultValue(""),
        RangeValue(50),
        Documentation("Contains the string, which is used as component name range indicator.")]
        public string ComponentNameRangeIndicator
        {
            get { return _fieldComponentNameRangeIndicator; }
            set
            {
                // Ordinal comparison again: only an exact match skips the server call.
                if (_fieldComponentNameRangeIndicator.Equals(value))
                {
                    return;
                }
                else
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive ||
                                        SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_ComponentNameRangeIndicator_Long(OID_Long, value);
                                        // Rollback gets the previous indicator before the field
                                        // changes.
                                        RollbackManager.Set(_fieldComponentNameRangeIndicator, PropertyId.BillOfMaterialsFormat_ComponentNameRangeIndicator, this);
                                        _fieldComponentNameRangeIndicator = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("BillOfMaterialsFormat:string ComponentNameRangeIndicator: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } //end of while
                        }
                        ts.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// SIPLACE Pro folder, where the existing components for the mapping are located.
        /// </summary>		
        [Model(true),
        PropertyStereoType(PropertyType.Primitive),
        DefaultValue(""),
        RangeValue(1385),
        Documentation("SIPLACE Pro folder, where the existing components for the mapping are located.")]
        public string ComponentSourceFolder
        {
            get { return _fieldComponentSourceFolder; }
            set
            {
                // The path text is sent unchanged; RangeValue on the property is metadata and is
                // not checked in this setter.
                if (_fieldComponentSourceFolder.Equals(value))
                {
                    return;
                }
                else
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive ||
                                        SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_ComponentSourceFolder_Long(OID_Long, value);
                                        // Old folder path is recorded for undo before the field is
                                        // replaced.
                                        RollbackManager.Set(_fieldComponentSourceFolder, PropertyId.BillOfMaterialsFormat_ComponentSourceFolder, this);
                                        _fieldComponentSourceFolder = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("BillOfMaterialsFormat:string ComponentSourceFolder: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } //end of while
                        }
                        ts.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// SIPLACE Pro folder, where the created components should be written to.
        /// </summary>		
        [Model(true),
        PropertyStereoType(PropertyType.Primitive),
        DefaultValue(""),
        RangeValue(1385),
        Documentation("SIPLACE Pro folder, where the created components should be written to.")]
        public string ComponentTargetFolder
        {
            get { return _fieldComponentTargetFolder; }
            set
            {
                // Same write-first sequence as ComponentSourceFolder, for the target folder.
                if (_fieldComponentTargetFolder.Equals(value))
                {
                    return;
                }
                else
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive ||
                                        SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_ComponentTargetFolder_Long(OID_Long, value);
                                        // Rollback record, then field update, matching every other
                                        // scalar setter.
                                        RollbackManager.Set(_fieldComponentTargetFolder, PropertyId.BillOfMaterialsFormat_ComponentTargetFolder, this);
                                        _fieldComponentTargetFolder = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("BillOfMaterialsFormat:string ComponentTargetFolder: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } //end of while
                        }
                        ts.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// SIPLACE Pro folder, where the component shapes are located, which are used during import.
        /// </summary>		
        [Model(true),
        PropertyStereoType(PropertyType.Primitive),
        DefaultValue(""),
        RangeValue(1385),
        Documentation("SIPLACE Pro folder, where the component shapes are located, which are used during import.")]
        public string ComponentShapeSourceFolder
        {
            get { return _fieldComponentShapeSourceFolder; }
            set
            {
                // Exact-match check before any transaction is opened.
                if (_fieldComponentShapeSourceFolder.Equals(value))
                {
                    return;
                }
                else
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive ||
                                        SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_ComponentShapeSourceFolder_Long(OID_Long, value);
                                        // Previous shape source folder is kept for undo.
                                        RollbackManager.Set(_fieldComponentShapeSourceFolder, PropertyId.BillOfMaterialsFormat_ComponentShapeSourceFolder, this);
                                        _fieldComponentShapeSourceFolder = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("BillOfMaterialsFormat:string ComponentShapeSourceFolder: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } //end of while
                        }
                        ts.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// SIPLACE Pro folder, where the created component shapes should be written to.
        /// </summary>		
        [Model(true),
        PropertyStereoType(PropertyType.Primitive),
        DefaultValue(""),
        RangeValue(1385),
        Documentation("SIPLACE Pro folder, where the created component shapes should be written to.")]
        public string ComponentShapeTargetFolder
        {
            get { return _fieldComponentShapeTargetFolder; }
            set
            {
                // Exact-match check before any transaction is opened.
                if (_fieldComponentShapeTargetFolder.Equals(value))
                {
                    return;
                }
                else
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive ||
                                        SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_ComponentShapeTargetFolder_Long(OID_Long, value);
                                        // Previous shape target folder is kept for undo.
                                        RollbackManager.Set(_fieldComponentShapeTargetFolder, PropertyId.BillOfMaterialsFormat_ComponentShapeTargetFolder, this);
                                        _fieldComponentShapeTargetFolder = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("BillOfMaterialsFormat:string ComponentShapeTargetFolder: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } //end of while
                        }
                        ts.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Coupler to a CAD import mapping rules object, which describes how the CAD data is mapped to components and component shapes in SIPLACE Pro.
        /// </summary>		
        [Model(true),
        PropertyStereoType(PropertyType.Coupler),
        TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
        SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"),
        DefaultValue((string)null),
        Documentation("Coupler to a CAD import mapping rules object, which describes how the CAD data is mapped to components and component shapes in SIPLACE Pro.")]
        public CadImportMappingRule MappingRules
        {
            get
            {
                try
                {
                    // Resolves the proxy on first access only when the coupler holds an id;
                    // otherwise the getter returns null without any server work.
                    if (_fieldMappingRules == null && _fieldMappingRulesId.IsLoaded)
                    {

                        // The resolved proxy is kept in _fieldMappingRules until LoadData, an
                        // update notification, Undo or the setter replaces it.
                        _fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);

                    }
                    return _fieldMappingRules;
                }
                catch (Exception e)
                {
                    // Resolution failures are logged and rethrown to the caller.
                    Logger.DoLog("BillOfMaterialsFormat:ProxyBiz.CadImportMappingRule MappingRules: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            set
            {
                // Early return when the resolved proxy already equals value, or when nothing is
                // coupled and value is null. A coupler holding an id whose proxy is not yet
                // resolved does not pass the first test, so the same target is still written to
                // the server.
                if ((this._fieldMappingRules != null && this._fieldMappingRules.Equals(value)) ||
                   (!this._fieldMappingRulesId.IsLoaded && value == null))
                {
                    return;
                }
                else
                {
                    // Runs for null too, before any transaction is opened or server call made.
                    ValidateObjectSessionInstances(value);

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive ||
                                        SessionInstance.IsInitializing)
                                    {
                                        // Non-null targets are sent by OID via
                                        // set_MappingRulesRef_Long; null goes through
                                        // set_MappingRules_Long instead.
                                        if (value != null)
                                        {
                                            GetChannel().set_MappingRulesRef_Long(OID_Long, value.OID_Long);
                                            // The coupler is updated before RollbackManager.Set,
                                            // but the rollback value is the previous proxy object,
                                            // so Undo can rebuild both field and coupler from it.
                                            _fieldMappingRulesId.SetOID(value.OID_Long, SessionInstance);
                                            RollbackManager.Set(_fieldMappingRules, PropertyId.BillOfMaterialsFormat_MappingRulesRef, this);
                                            _fieldMappingRules = value;
                                        }
                                        else
                                        {
                                            GetChannel().set_MappingRules_Long(OID_Long, null);
                                            // An id of 0 in the coupler is what this class uses
                                            // for no mapping rules, here and in Undo.
                                            _fieldMappingRulesId.SetOID(0, SessionInstance);
                                            RollbackManager.Set(_fieldMappingRules, PropertyId.BillOfMaterialsFormat_MappingRulesRef, this);
                                            _fieldMappingRules = null;
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("BillOfMaterialsFormat:ProxyBiz.CadImportMappingRule MappingRules: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } //end of while
                        }
                        ts.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Delimiter of a field
        /// </summary>		
        [Model(true),
        PropertyStereoType(PropertyType.Primitive),
        DefaultValue("\t"),
        RangeValue(50),
        Documentation("Delimiter of a field")]
        public string FieldDelimiter
        {
            get { return _fieldFieldDelimiter; }
            set
            {
                // A tab is the starting value; the comparison is ordinal, so only an identical
                // string skips the server call.
                if (_fieldFieldDelimiter.Equals(value))
                {
                    return;
                }
                else
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive ||
                                        SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_FieldDelimiter_Long(OID_Long, value);
                                        // The previous delimiter string is what Undo will restore.
                                        RollbackManager.Set(_fieldFieldDelimiter, PropertyId.BillOfMaterialsFormat_FieldDelimiter, this);
                                        _fieldFieldDelimiter = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("BillOfMaterialsFormat:string FieldDelimiter: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } //end of while
                        }
                        ts.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Delimiter of a list
        /// </summary>		
        [Model(true),
        PropertyStereoType(PropertyType.Primitive),
        DefaultValue(","),
        RangeValue(50),
        Documentation("Delimiter of a list")]
        public string ListDelimiter
        {
            get { return _fieldListDelimiter; }
            set
            {
                // A comma is the starting value; any other string, including one of several
                // characters, is sent as is.
                if (_fieldListDelimiter.Equals(value))
                {
                    return;
                }
                else
                {
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {

                        int nRetryAttempt = 0;
                        lock (LockObject)
                        {
                            while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive ||
                                        SessionInstance.IsInitializing)
                                    {
                                        GetChannel().set_ListDelimiter_Long(OID_Long, value);
                                        // The previous list delimiter is what Undo will restore.
                                        RollbackManager.Set(_fieldListDelimiter, PropertyId.BillOfMaterialsFormat_ListDelimiter, this);
                                        _fieldListDelimiter = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException comException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException sockException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("BillOfMaterialsFormat:string ListDelimiter: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            } //end of while
                        }
                        ts.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Not cached locally and marked Model(false): every get and set is a server round trip,
        /// and LoadData, notifications and Undo never touch this value.
        /// </summary>
        [Model(false)]
        public bool UseDashAsComponentNameRangeDesignator
        {
            get
            {
                // Returned as is when there is no session, so the getter yields false without
                // contacting the server.
                bool useDashAsComponentNameRangeDesignator = false;
                int nRetryAttempt = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive ||
                                    SessionInstance.IsInitializing)
                                {
                                    // The getter opens no TransactionScope; only the setter below
                                    // does.
                                    useDashAsComponentNameRangeDesignator = GetChannel().get_UseDashAsComponentNameRangeDesignator_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BillOfMaterialsFormat:bool UseDashAsComponentNameRangeDesignator: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } //end of while
                    }
                }
                return useDashAsComponentNameRangeDesignator;
            }
            set
            {
                // No equality check and nothing recorded with RollbackManager, so even an
                // unchanged value is sent to the server.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {

                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive ||
                                    SessionInstance.IsInitializing)
                                {
                                    GetChannel().set_UseDashAsComponentNameRangeDesignator_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BillOfMaterialsFormat:bool UseDashAsComponentNameRangeDesignator: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } //end of while
                    }
                    ts.Commit();
                }
            }
        }
        /// <summary>
        /// Same server-only pattern as UseDashAsComponentNameRangeDesignator, for a separate server
        /// flag.
        /// </summary>
        [Model(false)]
        public bool UseTwoDotsAsComponentNameRangeDesignator
        {
            get
            {
                // false is also the result when there is no session.
                bool useTwoDotsAsComponentNameRangeDesignator = false;
                int nRetryAttempt = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive ||
                                    SessionInstance.IsInitializing)
                                {
                                    useTwoDotsAsComponentNameRangeDesignator = GetChannel().get_UseTwoDotsAsComponentNameRangeDesignator_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BillOfMaterialsFormat:bool UseTwoDotsAsComponentNameRangeDesignator: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } //end of while
                    }
                }
                return useTwoDotsAsComponentNameRangeDesignator;
            }
            set
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {

                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive ||
                                    SessionInstance.IsInitializing)
                                {
                                    // Written straight to the server; no local state exists for
                                    // this flag.
                                    GetChannel().set_UseTwoDotsAsComponentNameRangeDesignator_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BillOfMaterialsFormat:bool UseTwoDotsAsComponentNameRangeDesignator: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } //end of while
                    }
                    ts.Commit();
                }
            }
        }
        /// <summary>
        /// Server-only flag for the reference designator, following the same get and set pattern.
        /// </summary>
        [Model(false)]
        public bool UseDashAsRefDesignatorRangeDesignator
        {
            get
            {
                // false is also the result when there is no session.
                bool useDashAsRefDesignatorRangeDesignator = false;
                int nRetryAttempt = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive ||
                                    SessionInstance.IsInitializing)
                                {
                                    useDashAsRefDesignatorRangeDesignator = GetChannel().get_UseDashAsRefDesignatorRangeDesignator_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BillOfMaterialsFormat:bool UseDashAsRefDesignatorRangeDesignator: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } //end of while
                    }
                }
                return useDashAsRefDesignatorRangeDesignator;
            }
            set
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {

                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive ||
                                    SessionInstance.IsInitializing)
                                {
                                    // Written straight to the server without an equality check or
                                    // rollback entry.
                                    GetChannel().set_UseDashAsRefDesignatorRangeDesignator_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BillOfMaterialsFormat:bool UseDashAsRefDesignatorRangeDesignator: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } //end of while
                    }
                    ts.Commit();
                }
            }
        }
        /// <summary>
        /// Server-only flag with the same get and set pattern as the three before it.
        /// </summary>
        [Model(false)]
        public bool UseTwoDotsAsRefDesignatorRangeDesignator
        {
            get
            {
                // false is also the result when there is no session.
                bool useTwoDotsAsRefDesignatorRangeDesignator = false;
                int nRetryAttempt = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive ||
                                    SessionInstance.IsInitializing)
                                {
                                    useTwoDotsAsRefDesignatorRangeDesignator = GetChannel().get_UseTwoDotsAsRefDesignatorRangeDesignator_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BillOfMaterialsFormat:bool UseTwoDotsAsRefDesignatorRangeDesignator: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } //end of while
                    }
                }
                return useTwoDotsAsRefDesignatorRangeDesignator;
            }
            set
            {
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {

                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive ||
                                    SessionInstance.IsInitializing)
                                {
                                    // Written straight to the server without an equality check or
                                    // rollback entry.
                                    GetChannel().set_UseTwoDotsAsRefDesignatorRangeDesignator_Long(OID_Long, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
                                }
                            }
                            catch (System.ServiceModel.CommunicationException comException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, comException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sockException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, sockException, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("BillOfMaterialsFormat:bool UseTwoDotsAsRefDesignatorRangeDesignator: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        } //end of while
                    }
                    ts.Commit();
                }
            }
        }
        #endregion Properties

        /// <summary>
        /// Resolves the typed service channel from SessionManager on each call, keyed by interface
        /// name and this proxy's session; nothing is cached in the proxy.
        /// </summary>
        private Contracts.Service.Business.Objects.IBillOfMaterialsFormat GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IBillOfMaterialsFormat>("IBillOfMaterialsFormat", SessionInstance);
        }
        /// <summary>
        /// Exposes that channel as object; each call fetches it again through GetChannel.
        /// </summary>
        object IProxy.GetProxy()
        {
            return (object)GetChannel();
        }


        /// <summary>
        /// Routes sub-object creation notifications by association id to the matching collection
        /// proxy; any other id goes to the OnCustomProcessCreateNotification hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {

            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.BillOfMaterialsFormat_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.BillOfMaterialsFormat_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        /// <summary>
        /// The first handler that claims the OID wins: comments, then external links, then the
        /// custom hook, whose answer is returned.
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
            return (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid));
        }
        /// <summary>
        /// Applies server-side property changes to local fields packet by packet, without server
        /// calls or rollback entries. packet.NewValue is unboxed to the field type, and unboxing
        /// does not convert, so an int must arrive as a boxed int and a long as a boxed long.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The packet's version travels with every update to SetVersionAndUpdate.
                int newVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {

                    case PropertyId.BillOfMaterialsFormat_TreatConsecutiveDelimitersAsOne:
                        // bool packet for the consecutive-delimiters flag; the cast throws if the
                        // boxed value is not a bool.
                        SetVersionAndUpdate(PropertyId.BillOfMaterialsFormat_TreatConsecutiveDelimitersAsOne, newVersion, ref _fieldTreatConsecutiveDelimitersAsOne, (bool)packet.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_RefDesignatorColumnIndex:
                        SetVersionAndUpdate(PropertyId.BillOfMaterialsFormat_RefDesignatorColumnIndex, newVersion, ref _fieldRefDesignatorColumnIndex, (int)packet.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ComponentColumnIndex:
                        SetVersionAndUpdate(PropertyId.BillOfMaterialsFormat_ComponentColumnIndex, newVersion, ref _fieldComponentColumnIndex, (int)packet.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ComponentShapeColumnIndex:
                        SetVersionAndUpdate(PropertyId.BillOfMaterialsFormat_ComponentShapeColumnIndex, newVersion, ref _fieldComponentShapeColumnIndex, (int)packet.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_MappingColumnIndex:
                        SetVersionAndUpdate(PropertyId.BillOfMaterialsFormat_MappingColumnIndex, newVersion, ref _fieldMappingColumnIndex, (int)packet.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_RefDesignatorRangeIndicator:
                        // String packets use a reference cast, which accepts null, so a null value
                        // reaches the field as null.
                        SetVersionAndUpdate(PropertyId.BillOfMaterialsFormat_RefDesignatorRangeIndicator, newVersion, ref _fieldRefDesignatorRangeIndicator, (string)packet.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ComponentNameRangeIndicator:
                        SetVersionAndUpdate(PropertyId.BillOfMaterialsFormat_ComponentNameRangeIndicator, newVersion, ref _fieldComponentNameRangeIndicator, (string)packet.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ComponentSourceFolder:
                        SetVersionAndUpdate(PropertyId.BillOfMaterialsFormat_ComponentSourceFolder, newVersion, ref _fieldComponentSourceFolder, (string)packet.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ComponentTargetFolder:
                        SetVersionAndUpdate(PropertyId.BillOfMaterialsFormat_ComponentTargetFolder, newVersion, ref _fieldComponentTargetFolder, (string)packet.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ComponentShapeSourceFolder:
                        SetVersionAndUpdate(PropertyId.BillOfMaterialsFormat_ComponentShapeSourceFolder, newVersion, ref _fieldComponentShapeSourceFolder, (string)packet.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ComponentShapeTargetFolder:
                        SetVersionAndUpdate(PropertyId.BillOfMaterialsFormat_ComponentShapeTargetFolder, newVersion, ref _fieldComponentShapeTargetFolder, (string)packet.NewValue);
                        break;
					case PropertyId.BillOfMaterialsFormat_MappingRulesRef:
                        // The reference case passes both the proxy field and the coupler, together
                        // with the new OID as long, so both can be updated together.
                        SetVersionAndUpdateReference(PropertyId.BillOfMaterialsFormat_MappingRulesRef, newVersion, ref _fieldMappingRules, _fieldMappingRulesId, (long)packet.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_FieldDelimiter:
                        SetVersionAndUpdate(PropertyId.BillOfMaterialsFormat_FieldDelimiter, newVersion, ref _fieldFieldDelimiter, (string)packet.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ListDelimiter:
                        SetVersionAndUpdate(PropertyId.BillOfMaterialsFormat_ListDelimiter, newVersion, ref _fieldListDelimiter, (string)packet.NewValue);
                        break;
                    
                    // Unknown property ids, including the server-only flags, go to
                    // OnCustomProcessUpdateNotification.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// The int overloads in this class only widen the id to long and call the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalFindObject. The start message is guarded by
        /// IsDebugEnabled but the finally block logs every time, so after an exception a
        /// did-not-find message follows the error entry because RetVal is still null.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject RetVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {
                RetVal = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("BillOfMaterialsFormat.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (RetVal != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, RetVal.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            return RetVal;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same wrapper shape as FindObject, for the deep search.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject RetVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try
            {
                RetVal = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("BillOfMaterialsFormat.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (RetVal != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, RetVal.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            return RetVal;
        }

        /// <summary>
        /// The null check comes first so the finally block, which reads dictServerObjects.Count,
        /// never runs with a null dictionary.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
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
            catch (Exception e)
            {
                Logger.DoLog("BillOfMaterialsFormat.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Validates the list and delegates; unlike the other wrappers it logs only on failure.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) { throw new ArgumentNullException("childObjects"); }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("BillOfMaterialsFormat.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Same wrapper shape as FindObject, for the server-object search.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {

            IObject RetVal = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try
            {
                RetVal = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("BillOfMaterialsFormat.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (RetVal != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, RetVal.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return RetVal;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// The finally block logs the result, which is still false if the internal call threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool RetVal = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try
            {
                RetVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("BillOfMaterialsFormat.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, RetVal, ToString());
            }
            return RetVal;
        }


    #region Undo/Redo
        /// <summary>
        /// Swaps the current field value with the one stored in the first UndoProperty and writes
        /// the displaced value back into it, so applying the same operation again redoes the
        /// change. Example: field 3, stored 1 gives field 1, stored 3. Only local state changes; no
        /// server call is made here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only operation[0] is read; any further entries in the operation are not used by this
            // method.
            UndoProperty up = operation[0];
            PropertyId propertyId = up.Id;
            object origInfo = up.Value;
            switch (propertyId)
            {

                case PropertyId.BillOfMaterialsFormat_TreatConsecutiveDelimitersAsOne:
                    // The log line records current and original values before the swap.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldTreatConsecutiveDelimitersAsOne.ToString() + "] Orig Value = [" + (origInfo != null ? origInfo.ToString() : null) + "].", "Undo");
                    object tmpTreatConsecutiveDelimitersAsOne = _fieldTreatConsecutiveDelimitersAsOne;
                    // The unboxing cast throws InvalidCastException unless origInfo holds a boxed
                    // bool.
                    _fieldTreatConsecutiveDelimitersAsOne = (bool)origInfo;
                    origInfo = tmpTreatConsecutiveDelimitersAsOne;
                    break;

                case PropertyId.BillOfMaterialsFormat_RefDesignatorColumnIndex:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldRefDesignatorColumnIndex.ToString() + "] Orig Value = [" + (origInfo != null ? origInfo.ToString() : null) + "].", "Undo");
                    object tmpRefDesignatorColumnIndex = _fieldRefDesignatorColumnIndex;
                    // Same for the int cases: origInfo must hold a boxed int.
                    _fieldRefDesignatorColumnIndex = (int)origInfo;
                    origInfo = tmpRefDesignatorColumnIndex;
                    break;

                case PropertyId.BillOfMaterialsFormat_ComponentColumnIndex:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldComponentColumnIndex.ToString() + "] Orig Value = [" + (origInfo != null ? origInfo.ToString() : null) + "].", "Undo");
                    object tmpComponentColumnIndex = _fieldComponentColumnIndex;
                    _fieldComponentColumnIndex = (int)origInfo;
                    origInfo = tmpComponentColumnIndex;
                    break;

                case PropertyId.BillOfMaterialsFormat_ComponentShapeColumnIndex:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldComponentShapeColumnIndex.ToString() + "] Orig Value = [" + (origInfo != null ? origInfo.ToString() : null) + "].", "Undo");
                    object tmpComponentShapeColumnIndex = _fieldComponentShapeColumnIndex;
                    _fieldComponentShapeColumnIndex = (int)origInfo;
                    origInfo = tmpComponentShapeColumnIndex;
                    break;

                case PropertyId.BillOfMaterialsFormat_MappingColumnIndex:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMappingColumnIndex.ToString() + "] Orig Value = [" + (origInfo != null ? origInfo.ToString() : null) + "].", "Undo");
                    object tmpMappingColumnIndex = _fieldMappingColumnIndex;
                    _fieldMappingColumnIndex = (int)origInfo;
                    origInfo = tmpMappingColumnIndex;
                    break;

                case PropertyId.BillOfMaterialsFormat_RefDesignatorRangeIndicator:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldRefDesignatorRangeIndicator + "] Orig Value = [" + (origInfo != null ? origInfo.ToString() : null) + "].", "Undo");
                    string tmpRefDesignatorRangeIndicator = _fieldRefDesignatorRangeIndicator;
                    // A reference cast to string accepts null, so a null original value sets the
                    // field to null.
                    _fieldRefDesignatorRangeIndicator = (string)origInfo;
                    origInfo = tmpRefDesignatorRangeIndicator;
                    break;
                case PropertyId.BillOfMaterialsFormat_ComponentNameRangeIndicator:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldComponentNameRangeIndicator + "] Orig Value = [" + (origInfo != null ? origInfo.ToString() : null) + "].", "Undo");
                    string tmpComponentNameRangeIndicator = _fieldComponentNameRangeIndicator;
                    _fieldComponentNameRangeIndicator = (string)origInfo;
                    origInfo = tmpComponentNameRangeIndicator;
                    break;

                case PropertyId.BillOfMaterialsFormat_ComponentSourceFolder:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldComponentSourceFolder + "] Orig Value = [" + (origInfo != null ? origInfo.ToString() : null) + "].", "Undo");
                    string tmpComponentSourceFolder = _fieldComponentSourceFolder;
                    _fieldComponentSourceFolder = (string)origInfo;
                    origInfo = tmpComponentSourceFolder;
                    break;

                case PropertyId.BillOfMaterialsFormat_ComponentTargetFolder:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldComponentTargetFolder + "] Orig Value = [" + (origInfo != null ? origInfo.ToString() : null) + "].", "Undo");
                    string tmpComponentTargetFolder = _fieldComponentTargetFolder;
                    _fieldComponentTargetFolder = (string)origInfo;
                    origInfo = tmpComponentTargetFolder;
                    break;

                case PropertyId.BillOfMaterialsFormat_ComponentShapeSourceFolder:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldComponentShapeSourceFolder + "] Orig Value = [" + (origInfo != null ? origInfo.ToString() : null) + "].", "Undo");
                    string tmpComponentShapeSourceFolder = _fieldComponentShapeSourceFolder;
                    _fieldComponentShapeSourceFolder = (string)origInfo;
                    origInfo = tmpComponentShapeSourceFolder;
                    break;

                case PropertyId.BillOfMaterialsFormat_ComponentShapeTargetFolder:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldComponentShapeTargetFolder + "] Orig Value = [" + (origInfo != null ? origInfo.ToString() : null) + "].", "Undo");
                    string tmpComponentShapeTargetFolder = _fieldComponentShapeTargetFolder;
                    _fieldComponentShapeTargetFolder = (string)origInfo;
                    origInfo = tmpComponentShapeTargetFolder;
                    break;

                case PropertyId.BillOfMaterialsFormat_MappingRulesRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldMappingRules +"] Orig Value = [" + (origInfo != null ? origInfo.ToString() : null) + "].", "Undo");
                    CadImportMappingRule tmpMappingRules = _fieldMappingRules;
                    _fieldMappingRules = (CadImportMappingRule)origInfo;
                    // The coupler follows the restored proxy, its OID when non-null and 0
                    // otherwise, so getters and searches see the same reference.
                    if (_fieldMappingRules != null)
                    {
                        _fieldMappingRulesId.SetOID(_fieldMappingRules.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldMappingRulesId.SetOID(0, SessionInstance);
                    }
                    origInfo = tmpMappingRules;
                    break;
                case PropertyId.BillOfMaterialsFormat_FieldDelimiter:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFieldDelimiter + "] Orig Value = [" + (origInfo != null ? origInfo.ToString() : null) + "].", "Undo");
                    string tmpFieldDelimiter = _fieldFieldDelimiter;
                    _fieldFieldDelimiter = (string)origInfo;
                    origInfo = tmpFieldDelimiter;
                    break;
                case PropertyId.BillOfMaterialsFormat_ListDelimiter:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldListDelimiter + "] Orig Value = [" + (origInfo != null ? origInfo.ToString() : null) + "].", "Undo");
                    string tmpListDelimiter = _fieldListDelimiter;
                    _fieldListDelimiter = (string)origInfo;
                    origInfo = tmpListDelimiter;
                    break;
                default:
                    // The custom hook returns the value to keep for the next undo or redo.
                    origInfo = OnCustomUndo(propertyId, origInfo);
                    break;
            }
            // Stored back into the same UndoProperty object taken from the operation.
            up.Value = origInfo;
        }
    #endregion

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Matches only this object or, through InternalFindSubObject, its sub-objects; unlike the
        /// deep search it does not look at the mapping rules.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid) { return this; }


                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("BillOfMaterialsFormat.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Checks this object, then each collection proxy's own OID and its contents, then the
        /// mapping rules, and finally the custom hook; the first match wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject RetVal = null;
                if (OID_Long == nOid) { return this; }

                if (_fieldComments != null)
                {
                    if (this._fieldComments.OID_Long == nOid) { return this._fieldComments; }
                    RetVal = ((InternalIObject)this._fieldComments).InternalFindObjectDeep(nOid);
                    if (RetVal != null) { return RetVal; }
                }

                if (_fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long == nOid) { return this._fieldExternalLinks; }
                    RetVal = ((InternalIObject)this._fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (RetVal != null) { return RetVal; }
                }

                // Resolving the coupler here is a side effect of searching: a lookup can create
                // the mapping-rules proxy.
                if (_fieldMappingRules == null && _fieldMappingRulesId.IsLoaded)
                {
                    _fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);

                }
                if (_fieldMappingRules != null)
                {
                    if (this._fieldMappingRules.OID_Long == nOid) { return this._fieldMappingRules; }
                    RetVal = ((InternalIObject)this._fieldMappingRules).InternalFindObjectDeep(nOid);
                    if (RetVal != null) { return RetVal; }
                }
                RetVal = OnInternalFindObjectDeep(nOid);
                return RetVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("BillOfMaterialsFormat.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Server-object search: the collections are searched, but their own OIDs are not compared
        /// as in the deep search.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject RetVal = null;
                if (this.OID_Long == nServerObjectId) { return this; }


                if (this._fieldComments != null)
                {
                    RetVal = ((InternalIObject)this._fieldComments).InternalFindServerObject(nServerObjectId);
                    if (RetVal != null) { return RetVal; }
                }

                if (this._fieldExternalLinks != null)
                {
                    RetVal = ((InternalIObject)this._fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (RetVal != null) { return RetVal; }
                }

                // The coupler's id is compared before resolving, so the mapping-rules proxy is
                // created only when it is the object asked for.
                if (this._fieldMappingRulesId.IsLoaded && this._fieldMappingRulesId.OID == nServerObjectId)
                {
                    if (this._fieldMappingRules == null)
                    {
                        this._fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldMappingRules.ObjectType);
                    return this._fieldMappingRules;
                }
                RetVal = OnInternalFindServerObject(nServerObjectId);
                return RetVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("BillOfMaterialsFormat.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Collects server objects reachable from this one with their depth. nHierarchyLevel is
        /// raised once on entry and passed by value, so when called with 0 the mapping rules are
        /// recorded at level 1 and the caller's counter is unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;

                // Resource-object collections are skipped.
                if (_fieldComments != null && !this._fieldComments.IsResourceObject)
                {
                    ((InternalIObject)this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldExternalLinks != null && !this._fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // With bOnlyIncludeLoaded true the coupler is not resolved, so mapping rules
                // appear only if their proxy already exists.
                if (!bOnlyIncludeLoaded && _fieldMappingRules == null && _fieldMappingRulesId.IsLoaded)
                {

                    _fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);

                }
                if (_fieldMappingRules != null && _fieldMappingRules.IsServerObject)
                {
                    // An object already in the dictionary keeps its first recorded level; the
                    // recursion into it still runs.
                    if (!dictServerObjects.ContainsKey(this._fieldMappingRules))
                    {
                        dictServerObjects.Add(this._fieldMappingRules, nHierarchyLevel);
                    }
                    ((InternalIObject)this._fieldMappingRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("BillOfMaterialsFormat.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gathers sub-objects from the collection proxies that are neither resource nor named
        /// objects, then lets the custom hook add more; mapping rules are not included.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                if (_fieldComments != null)
                {
                    if (!this._fieldComments.IsResourceObject && !this._fieldComments.IsNamedObject)
                    {
                        ((InternalIObject)this._fieldComments).InternalGetChildSubObjects(childObjects);
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    if (!this._fieldExternalLinks.IsResourceObject && !this._fieldExternalLinks.IsNamedObject)
                    {
                        ((InternalIObject)this._fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                    }
                }


                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("BillOfMaterialsFormat.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Unlike the deep search this never resolves the coupler: mapping rules count only if
        /// their proxy already exists.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {

            try
            {
                if (this.OID_Long == nOid) { return true; }


                if (_fieldComments != null)
                {
                    if (this._fieldComments.OID_Long == nOid) { return true; }
                    if (((InternalIObject)this._fieldComments).InternalIsReferencedInHierarchy(nOid)) { return true; }
                }

                if (_fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long == nOid) { return true; }
                    if (((InternalIObject)this._fieldExternalLinks).InternalIsReferencedInHierarchy(nOid)) { return true; }
                }

                if (_fieldMappingRules != null)
                {
                    if (this._fieldMappingRules.OID_Long == nOid) { return true; }
                    if (((InternalIObject)this._fieldMappingRules).InternalIsReferencedInHierarchy(nOid)) { return true; }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("BillOfMaterialsFormat.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}
