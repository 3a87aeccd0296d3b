/*
 * Acts as the client-side proxy for a dip plate type object that lives on a remote object server.
 * It creates or loads that object over a typed service channel and mirrors its data locally: a
 * species value, an int-keyed comment collection, a list of external links and three optional
 * composite plate descriptions. Changes are sent back to the server. Instance methods that call
 * the server hold a lock on LockObject, and most of them retry until the call succeeds or a
 * counter reaches the session's MaxNumberOfRetryAttempts. LoadData is the one place where contract
 * data becomes proxy state; constructors, Load, Reload, ReloadInitialize and the static batch
 * LoadObjects all go through it. Create, delete and update notifications patch fields in place,
 * and the Find, GetChild and IsReferenced walks visit the same five child members in a fixed order
 * before falling back to custom hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region using

    using Architecture.BaseClasses;
    using Architecture.Collections;
    using Architecture.Interfaces;
    using Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Common.Proxy.Logging;
    using Contracts.Service.Business.Objects;
    using System;
    using System.ComponentModel;
    using DipPlateSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DipPlateSpecies;

    #endregion using

    #region Class

    [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Serializable]
    public sealed partial class DipPlateType : ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Int-keyed comment texts mirrored from the server. The field stays null until the first
        /// LoadData creates it. Later loads sync the existing instance in place rather than
        /// replacing it, so the change handlers attached at creation stay attached for the object's
        /// lifetime.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Int32, System.String> _fieldComments;
        /// <summary>
        /// External links in server order. The field is null until the first LoadData builds it.
        /// Later loads rebuild its contents with SyncInternal and keep the same list instance, so
        /// the list handlers wired for non-resource objects keep working.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// This field and the two below hold optional composite plate descriptions. LoadData either
        /// reloads the current proxy in place, replaces it with another proxy or sets it to null,
        /// depending on the incoming data. Create, delete and update notifications also write these
        /// fields directly.
        /// </summary>
        private MultipleFixedDepthDipPlate _fieldMultipleFixedDepthDipPlate;
        private RoundDipPlate _fieldRoundDipPlate;
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AutomaticallyAdjustableDipDepthPlate _fieldAutomaticallyAdjustableDipDepthPlate;
        /// <summary>
        /// Starts at MultipleFixedCavityDepths, the same value the DefaultValue attribute on
        /// Species declares. It is overwritten on every LoadData from the integer Species_Int, and
        /// changed locally only by the Species setter, update notifications and Undo.
        /// </summary>
        private DipPlateSpecies _fieldSpecies = DipPlateSpecies.MultipleFixedCavityDepths;

        /// <summary>
        /// Restores runtime links after binary deserialization has filled in the fields. The
        /// session is assigned first because the cache registration below reads _session. If
        /// _session is still null afterwards, cache registration is skipped but parent links are
        /// still restored.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                // Resource objects are registered in the object cache as static objects under
                // their long OID, so lookups by OID in this session find the deserialized
                // instance.
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent references are rebuilt last, after the session and the cache entry are in
            // place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates a new server object in the session's temporary folder for dip plate types and
        /// loads its data. If the session is neither alive nor initializing, ForceCheckAlive is
        /// called with the retry counter and the loop runs again. Otherwise the object is created,
        /// loaded and the loop breaks. Communication and socket errors go to
        /// HandleCommunicationError with the same counter. Any other exception is logged and
        /// rethrown, which leaves the using block without reaching Commit.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipPlateType()
        {
            // The transaction scope is tied to the session instance. Commit is reached only when
            // nothing escaped the retry loop, so a rethrown exception disposes the scope without
            // committing it.
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                // The counter bounds the loop. This code changes it only by passing it by
                // reference to the two ReliableChannelHelper methods, so those calls decide when
                // the loop gives up.
                int nTriesToAccessChannel = 0;
                // Holding LockObject keeps this creation from interleaving with other locked
                // operations on the same instance, such as LoadData, Reload or the change
                // handlers.
                lock (LockObject)
                {
                    while (nTriesToAccessChannel < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The service call is attempted when the session is marked alive, or
                            // while it is still initializing even if not yet marked alive. Only
                            // the remaining case triggers a forced liveness check.
                            if (!SessionInstance.IsServiceAlive &&
                                  !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTriesToAccessChannel);
                            }
                            else
                            {
                                // No folder is given, so the session supplies the temporary folder
                                // for this object server type and its OID becomes the parent of
                                // the new object.
                                long nTempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.DipPlateType).OID_Long;
                                // The server creates the object and returns its contract data.
                                // LoadData then sets the OID, fills the collections and
                                // composites, and registers this proxy in the object cache.
                                LoadData(GetChannel().CreateFromFolder_Long(nTempFolderOid));
                                // A successful call marks the session alive, so later calls on any
                                // proxy sharing this session skip the forced liveness check. The
                                // break ends the retry loop.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            // Communication failures are not rethrown here. The helper receives
                            // the counter and the exception, and the loop then either tries again
                            // or ends when the counter reaches the limit.
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any failure other than a communication or socket error ends the
                            // constructor at once. It is logged and rethrown unchanged, and no
                            // retry is made.
                            Logger.DoLog("DipPlateType(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }

                tc.Commit();
            }
        }

        /// <summary>
        /// Creates the new server object inside the given folder instead of the temporary folder,
        /// using the same retry pattern as the parameterless constructor. A null folder makes
        /// folder.OID_Long throw a NullReferenceException inside the try. That exception is caught
        /// by the general handler, logged and rethrown.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipPlateType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
        {
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nTriesToAccessChannel = 0;
                lock (LockObject)
                {
                    while (nTriesToAccessChannel < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                  !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTriesToAccessChannel);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("DipPlateType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                tc.Commit();
            }
        }

        /// <summary>
        /// Creates a new object in the temporary folder with the given name and user text passed to
        /// the server in a single call. It uses the same retry, lock and commit pattern as the
        /// parameterless constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipPlateType(string strName, string strUserText)
        {
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nTriesToAccessChannel = 0;
                lock (LockObject)
                {
                    while (nTriesToAccessChannel < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                  !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTriesToAccessChannel);
                            }
                            else
                            {
                                long nTempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.DipPlateType).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("DipPlateType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                tc.Commit();
            }
        }

        /// <summary>
        /// Creates the object in the given folder with a name and user text in one server call. A
        /// null folder fails through the general handler, as in the folder-only overload.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipPlateType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, string strUserText)
        {
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nTriesToAccessChannel = 0;
                lock (LockObject)
                {
                    while (nTriesToAccessChannel < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                  !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTriesToAccessChannel);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("DipPlateType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                tc.Commit();
            }
        }

        /// <summary>
        /// Creates the object in the given folder with a name only, through
        /// CreateFromFolderWithName_Long. No user text is sent, and the retry and commit handling
        /// match the other creating constructors.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipPlateType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public DipPlateType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName)
        {
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nTriesToAccessChannel = 0;
                lock (LockObject)
                {
                    while (nTriesToAccessChannel < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                  !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTriesToAccessChannel);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("DipPlateType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                tc.Commit();
            }
        }

        /// <summary>
        /// Passes the session to the base constructor, then creates the object in that session's
        /// temporary folder. The obsolete overloads rely on the base's parameterless constructor to
        /// provide SessionInstance instead.
        /// </summary>
        public DipPlateType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nTriesToAccessChannel = 0;
                lock (LockObject)
                {
                    while (nTriesToAccessChannel < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                  !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTriesToAccessChannel);
                            }
                            else
                            {
                                long nTempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.DipPlateType).OID_Long;
                                LoadData(GetChannel().CreateFromFolder_Long(nTempFolderOid));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("DipPlateType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                tc.Commit();
            }
        }

        /// <summary>
        /// Session-aware variant that creates the object inside the given folder. Its retry loop,
        /// exception handling and commit follow the parameterless constructor.
        /// </summary>
        public DipPlateType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nTriesToAccessChannel = 0;
                lock (LockObject)
                {
                    while (nTriesToAccessChannel < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                  !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTriesToAccessChannel);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("DipPlateType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                tc.Commit();
            }
        }

        /// <summary>
        /// Session-aware variant that creates a named object with user text in the session's
        /// temporary folder.
        /// </summary>
        public DipPlateType(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nTriesToAccessChannel = 0;
                lock (LockObject)
                {
                    while (nTriesToAccessChannel < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                  !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTriesToAccessChannel);
                            }
                            else
                            {
                                long nTempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.DipPlateType).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("DipPlateType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                tc.Commit();
            }
        }

        /// <summary>
        /// Session-aware variant that creates a named object with user text inside the given
        /// folder.
        /// </summary>
        public DipPlateType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nTriesToAccessChannel = 0;
                lock (LockObject)
                {
                    while (nTriesToAccessChannel < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                  !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTriesToAccessChannel);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("DipPlateType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                tc.Commit();
            }
        }

        /// <summary>
        /// Session-aware variant that creates a named object inside the given folder without user
        /// text.
        /// </summary>
        public DipPlateType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                int nTriesToAccessChannel = 0;
                lock (LockObject)
                {
                    while (nTriesToAccessChannel < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                  !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTriesToAccessChannel);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("DipPlateType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                tc.Commit();
            }
        }

        /// <summary>
        /// Wraps an existing server object identified by its long OID. No transaction scope is
        /// opened because nothing is created; Load fetches the data with retries under the lock.
        /// </summary>
        internal DipPlateType(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Wraps an existing server object found by its path. The path is passed unchanged to the
        /// server through Load(string).
        /// </summary>
        internal DipPlateType(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Builds the proxy directly from contract data that has already been fetched, so no server
        /// call is made. LoadObjects uses this for each batch result.
        /// </summary>
        internal DipPlateType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The explicit cast throws an InvalidCastException if the named data is not dip plate type
        /// contract data, before any proxy state is touched.
        /// </summary>
        internal DipPlateType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType)data);
        }

        /// <summary>
        /// Resolves many OIDs at once. Instances already in the session cache are taken first, and
        /// the rest come from one LoadMultiple call. The caller's list is modified: cached ids are
        /// removed from it. Example: for ids [5, 7, 9] with 7 cached, the result first holds 7, the
        /// list becomes [5, 9], and if the server returns {5: data, 9: null} only 5 is added. An id
        /// repeated in the list and found in the cache makes the second Dictionary.Add throw an
        /// ArgumentException.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(System.Collections.Generic.List<long> idsOfObjects, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        {
            // create the result dictionary
            System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> resultDictionary = new System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);

            System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType> result = null;

            // First find all instances of objects in the object cache. Add these instances to the result directory.
            for (int nIndex = 0; nIndex < idsOfObjects.Count; nIndex++)
            {
                // The as-cast yields null both when nothing is cached under the id and when the
                // cached object is of another type, so both cases fall through to the server
                // request.
                DipPlateType cachedInstance = session.ObjectCache.GetServerObject(idsOfObjects[nIndex]) as DipPlateType;
                if (cachedInstance != null)
                {
                    resultDictionary.Add(idsOfObjects[nIndex], cachedInstance);
                }
            }

            // Remove all objects from list that were found in the object cache
            foreach (System.Collections.Generic.KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> keyValuePair in resultDictionary)
            {
                // Found ids are removed after the scan, not during it, because the scan indexes
                // into the same list. List.Remove deletes only the first occurrence of each id.
                idsOfObjects.Remove(keyValuePair.Key);
            }

            // No objects left to call backend for. Return result dictionary.
            if (idsOfObjects.Count == 0)
            {
                return resultDictionary;
            }

            // This retry loop works on the passed session, not on an instance, because the method
            // is static. It also runs without taking any lock.
            int nTriesToAccessChannel = 0;
            // Now get the rest of the objects from the backend.
            while (nTriesToAccessChannel < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Same alive-or-initializing test as the instance methods, applied to the
                    // session argument.
                    if (!session.IsServiceAlive &&
                          !session.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref nTriesToAccessChannel);
                    }
                    else
                    {
                        // The channel is requested directly from SessionManager by contract name,
                        // because the instance GetChannel helper needs SessionInstance.
                        result = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<IDipPlateType>("IDipPlateType", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, session);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, session);
                }
                catch (Exception e)
                {
                    Logger.DoLog("DipPlateType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }

            // Convert contract objects to proxy objects and add them to the result dictionary.
            // This will be done only in connected mode.
            if (result != null)
            {
                foreach (System.Collections.Generic.KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType> keyValuePair in result)
                {
                    // Entries with null data are left out, so an id the server could not supply is
                    // simply missing from the returned dictionary.
                    if (keyValuePair.Value != null)
                    {
                        // Creating the proxy runs LoadData, which also adds the new instance to
                        // the session's object cache under its OID.
                        DipPlateType objProxy = new DipPlateType(keyValuePair.Value, session);
                        resultDictionary.Add(keyValuePair.Key, objProxy);
                    }
                }
            }

            return resultDictionary;
        }

        /// <summary>
        /// Fetches the contract data for an existing OID with the standard retry loop and applies
        /// it with LoadData. It opens no transaction scope, since it only reads.
        /// </summary>
        private void Load(long nOid)
        {
            int nTriesToAccessChannel = 0;
            lock (LockObject)
            {
                while (nTriesToAccessChannel < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive &&
                              !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTriesToAccessChannel);
                        }
                        else
                        {
                            // LoadNi_Long returns the contract data for the OID, and LoadData
                            // turns it into proxy state.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("DipPlateType.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same retry and load sequence as Load(long), but the server resolves the object from a
        /// path string through LoadNi.
        /// </summary>
        private void Load(string strPath)
        {
            int nTriesToAccessChannel = 0;
            lock (LockObject)
            {
                while (nTriesToAccessChannel < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive &&
                              !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTriesToAccessChannel);
                        }
                        else
                        {
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("DipPlateType.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for base-class code that holds untyped contract data. Data of any other
        /// contract type fails the as-cast and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType sd = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType;
            if (sd != null)
            {
                LoadData(sd);
            }
        }

        /// <summary>
        /// Copies one contract snapshot into this proxy under the lock. It resolves a temporary
        /// OID, runs the base load, registers in the cache, then updates species, comments,
        /// external links and the three composites in that order. The collections are created on
        /// the first call and synced on later calls. A null data argument fails at the first log
        /// statement, which reads data.OID_Long.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading DipPlateType with OID: {0}", data.OID_Long);

                // A resource object that has already been loaded is never overwritten. Any later
                // LoadData, including one from Reload, returns here and IsLoaded stays true.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded is cleared for the duration of the load. If anything below throws, the
                // flag stays false.
                this.IsLoaded = false;

                // Negative OIDs are temporary ids that the session may already have mapped to real
                // ones. Example: data with OID -3 and MapOids {-3: 1042} is rewritten to 1042
                // before SetOid. The incoming contract object itself is modified, not a copy.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                this.SetOid(data.OID_Long);

                // The base load runs before cache registration. The cache entry therefore uses the
                // OID set just above, so a mapped id is stored rather than the temporary one.
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);

                // The integer is cast straight to the enum. A value with no named member is stored
                // as-is, because C# enum casts do no range check.
                this._fieldSpecies = (DipPlateSpecies)data.Species_Int;

                // First load: the comment dictionary is created here and filled from the data.
                // Later loads take the else branch and sync the existing instance instead.
                if (this._fieldComments == null)
                {
                    // One flag per key part. The single false entry marks the comment key as an
                    // int, not a string.
                    System.Collections.Generic.List<bool> keyIsString = new System.Collections.Generic.List<bool>();
                    keyIsString.Add(false);

                    // A resource object gets a dictionary with no association id and no change
                    // handlers, so local edits on it are not forwarded by the handlers in this
                    // class. A non-resource object gets the association id and all three handlers.
                    if (IsResourceObject)
                    {
                        this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Int32, System.String>(SessionInstance, this, false, keyIsString);
                    }
                    else
                    {
                        this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Int32, System.String>(SessionInstance, this, AssociationId.DipPlateType_m_spComments, false, keyIsString);
                        this._fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        this._fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        this._fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                    }

                    // Each incoming entry maps an int key to a pair of a long record id and the
                    // comment text. All three values are passed to AddInternal. A null collection
                    // leaves the new dictionary empty.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> keyValuePair in data.Comments_CR_Long)
                        {
                            int key = keyValuePair.Key;

                            string value = keyValuePair.Value.Value;
                            long l_key = keyValuePair.Value.Key;

                            this._fieldComments.AddInternal(key, value, l_key);
                        }
                    }
                }
                else
                {
                    // Later loads reconcile the existing dictionary with the incoming records
                    // instead of rebuilding it.
                    if (data.Comments_CR_Long != null)
                    {
                        // The helper supplies the keys that are candidates for removal. Keys still
                        // in this list after the loop below are deleted.
                        System.Collections.Generic.List<int> keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<System.String, System.Int32, System.String, System.Int32>(ref this._fieldComments, data.Comments_CR_Long);
                        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> keyValuePair in data.Comments_CR_Long)
                        {
                            int key = keyValuePair.Key;
                            string value = keyValuePair.Value.Value;
                            long l_key = keyValuePair.Value.Key;

                            // An entry that already holds the same key and record id is left
                            // untouched. Only new or changed records cause work.
                            if (!this._fieldComments.ContainsCollectionRecord(key, l_key))
                            {
                                // A key that exists with a different record is replaced: the old
                                // entry is removed and the key is taken off the removal list.
                                // Example: if key 2 is listed for removal but arrives with a new
                                // record id, it is removed, re-added with the new text and not
                                // removed again at the end.
                                if (this._fieldComments.ContainsKey(key))
                                {
                                    this._fieldComments.RemoveInternal(key);
                                    keysToBeRemoved.Remove(key);
                                }

                                this._fieldComments.AddInternal(key, value, l_key);
                            }
                        }

                        foreach (var key in keysToBeRemoved)
                        {
                            this._fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null comment collection on a later load clears every local comment. On
                        // the first load, a null collection only leaves the dictionary empty.
                        this._fieldComments.ClearInternal();
                    }
                }

                // First load of the external links follows the same pattern as the comments.
                // Resource objects get a list with no association and no handlers; non-resource
                // objects get five handlers for add, remove, clear, swap and move.
                if (this._fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        this._fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        this._fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, AssociationId.DipPlateType_m_spExternalLinks, false, false);
                        this._fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        this._fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        this._fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        this._fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        this._fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataItem in data.ExternalLinks)
                        {
                            // Each link proxy is looked up or created with the list as its owner
                            // and the links association id. AddInternal with index -1 then places
                            // it in the list.
                            ExternalLink objProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, dataItem, this._fieldExternalLinks, AssociationId.DipPlateType_m_spExternalLinks, false);

                            this._fieldExternalLinks.AddInternal(objProxy, -1);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // The helper maps positions in the incoming data to proxies that already
                        // exist, so those proxies can be reused instead of recreated.
                        System.Collections.Generic.Dictionary<long, ExternalLink> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);
                        // Capacity is sized to the incoming count because the rebuilt list has
                        // exactly one entry per incoming item.
                        System.Collections.Generic.List<ExternalLink> newContentForList = new System.Collections.Generic.List<ExternalLink>(data.ExternalLinks.Count);  // Max possible size

                        int nCurrentIndex = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataItem in data.ExternalLinks)
                        {
                            ExternalLink proxyObject = null;

                            // An existing proxy at this position is reloaded in place, which keeps
                            // references to it held elsewhere valid. Otherwise a proxy is looked
                            // up or created as on the first load.
                            if (newIndexesAndObjects.ContainsKey(nCurrentIndex))
                            {
                                proxyObject = newIndexesAndObjects[nCurrentIndex];
                                proxyObject.LoadData(dataItem);
                            }
                            else
                            {
                                proxyObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, dataItem, this._fieldExternalLinks, AssociationId.DipPlateType_m_spExternalLinks, false);
                            }

                            newContentForList.Add(proxyObject);

                            nCurrentIndex++;
                        }
                        // The list is replaced with the rebuilt contents in incoming order, so the
                        // local order always follows the server after a load.
                        this._fieldExternalLinks.SyncInternal(newContentForList);
                    }
                    else
                    {
                        // A null link collection on a later load clears the list entirely.
                        this._fieldExternalLinks.ClearInternal();
                    }
                }

                // A null composite in the data clears the field. A non-null composite either
                // refreshes the current proxy or replaces it. The two blocks below apply the same
                // rule to the other composites.
                if (data.MultipleFixedDepthDipPlate != null)
                {
                    // The proxy is reused only when one exists and both the OID and the object
                    // type match the data. Example: the same OID with a different ObjectType_Int
                    // value takes the replacement branch.
                    if (this._fieldMultipleFixedDepthDipPlate != null && this._fieldMultipleFixedDepthDipPlate.OID_Long == data.MultipleFixedDepthDipPlate.OID_Long && this._fieldMultipleFixedDepthDipPlate.ObjectType == (ObjectType)data.MultipleFixedDepthDipPlate.ObjectType_Int)
                    {
                        this._fieldMultipleFixedDepthDipPlate.LoadData(data.MultipleFixedDepthDipPlate);
                    }
                    else
                    {
                        // The replacement proxy is looked up or created with this object as its
                        // owner and the composite's association id.
                        _fieldMultipleFixedDepthDipPlate = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MultipleFixedDepthDipPlate, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MultipleFixedDepthDipPlate>(SessionInstance, data.MultipleFixedDepthDipPlate, this, AssociationId.DipPlateType_m_spMultipleFixedDepthDipPlate, false);
                    }
                }
                else
                {
                    this._fieldMultipleFixedDepthDipPlate = null;
                }

                if (data.RoundDipPlate != null)
                {
                    if (this._fieldRoundDipPlate != null && this._fieldRoundDipPlate.OID_Long == data.RoundDipPlate.OID_Long && this._fieldRoundDipPlate.ObjectType == (ObjectType)data.RoundDipPlate.ObjectType_Int)
                    {
                        this._fieldRoundDipPlate.LoadData(data.RoundDipPlate);
                    }
                    else
                    {
                        _fieldRoundDipPlate = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RoundDipPlate, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RoundDipPlate>(SessionInstance, data.RoundDipPlate, this, AssociationId.DipPlateType_m_spRoundDipPlate, false);
                    }
                }
                else
                {
                    this._fieldRoundDipPlate = null;
                }

                if (data.AutomaticallyAdjustableDipDepthPlate != null)
                {
                    if (this._fieldAutomaticallyAdjustableDipDepthPlate != null && this._fieldAutomaticallyAdjustableDipDepthPlate.OID_Long == data.AutomaticallyAdjustableDipDepthPlate.OID_Long && this._fieldAutomaticallyAdjustableDipDepthPlate.ObjectType == (ObjectType)data.AutomaticallyAdjustableDipDepthPlate.ObjectType_Int)
                    {
                        this._fieldAutomaticallyAdjustableDipDepthPlate.LoadData(data.AutomaticallyAdjustableDipDepthPlate);
                    }
                    else
                    {
                        _fieldAutomaticallyAdjustableDipDepthPlate = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AutomaticallyAdjustableDipDepthPlate, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AutomaticallyAdjustableDipDepthPlate>(SessionInstance, data.AutomaticallyAdjustableDipDepthPlate, this, AssociationId.DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate, false);
                    }
                }
                else
                {
                    this._fieldAutomaticallyAdjustableDipDepthPlate = null;
                }

                // The object type is fixed to DipPlateType after the child members are loaded.
                UpdateObjectType(ObjectType.DipPlateType);

                // The completion hook runs while IsLoaded is still false. The flag becomes true
                // only after the hook returns without throwing.
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads from the server with a single attempt. There is no liveness check and no retry,
        /// and every exception, including communication errors, is logged and rethrown. A
        /// successful load marks the session alive.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType contractData = GetChannel().LoadNi_Long(this.OID_Long);
                    this.LoadData(contractData);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("DipPlateType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Fetches fresh data for the current OID with the standard retry loop and applies it.
        /// Because of the early return in LoadData, this leaves a loaded resource object unchanged
        /// even when the server data has changed.
        /// </summary>
        public override void Reload()
        {
            int nTriesToAccessChannel = 0;
            lock (LockObject)
            {
                while (nTriesToAccessChannel < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive &&
                              !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTriesToAccessChannel);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipPlateType contractData = GetChannel().LoadNi_Long(this.OID_Long);
                            this.LoadData(contractData);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("DipPlateType.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when a comment is added to a non-resource dictionary. The key and value are unboxed
        /// from the event arguments, and the transaction id returned by the server becomes the
        /// handler's result. The server call happens inside a committed transaction scope and under
        /// the lock.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long nTaid = -1;
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The casts throw an InvalidCastException if the event carries a key that is
                    // not an int or a value that is not a string. That exception leaves the scope
                    // without Commit.
                    nTaid = GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);
                }

                tc.Commit();
            }
            return nTaid;
        }

        /// <summary>
        /// Removes the comment with the event's key on the server. The server call returns no
        /// transaction id, so this handler always returns -1.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long nTaid = -1;
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);
                }

                tc.Commit();
            }
            return nTaid;
        }

        /// <summary>
        /// Clears all comments of this object on the server. Like the remove handler, it always
        /// returns -1.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long nTaid = -1;
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsClear_Long(this.OID_Long);
                }

                tc.Commit();
            }
            return nTaid;
        }

        /// <summary>
        /// Adds the link's OID to this object's external links on the server. The session check on
        /// the item runs inside the transaction scope but before the lock is taken. This handler
        /// returns -1.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long nTaid = -1;
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)args.Item).OID_Long);
                }

                tc.Commit();
            }
            return nTaid;
        }

        /// <summary>
        /// The server is told the link's position as found by IndexOf in the current list. The
        /// handler therefore relies on being raised while the item is still in the list.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long nTaid = -1;
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
                }

                tc.Commit();
            }
            return nTaid;
        }

        /// <summary>
        /// Clears all external links of this object on the server, returning -1.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long nTaid = -1;
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksClear_Long(this.OID_Long);
                }

                tc.Commit();
            }
            return nTaid;
        }

        /// <summary>
        /// Forwards the two positions from the event arguments to the server swap call unchanged,
        /// returning -1.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long nTaid = -1;
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                }

                tc.Commit();
            }
            return nTaid;
        }

        /// <summary>
        /// Forwards the two positions to the server move call unchanged, in the same order as the
        /// event provides them, returning -1.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long nTaid = -1;
            using (TransactionScope tc = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                }

                tc.Commit();
            }
            return nTaid;
        }
        /// <summary>
        /// Comments
        /// </summary>
        [Architecture.Attributes.Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.CollectionType("int", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [Architecture.Attributes.CollectionType("string", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Int32, System.String> Comments
        {
            // Returns null before the first LoadData, and the same instance for the rest of the
            // object's life after that.
            get { return this._fieldComments; }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.CollectionType("ExternalLink", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                // Returns null before the first LoadData. After that it returns one list instance
                // whose contents each load replaces.
                return this._fieldExternalLinks;
            }
        }

        /// <summary>
        /// Description of a dip plate which has cavities with fixed depths.
        /// </summary>
        [Architecture.Attributes.Documentation("Description of a dip plate which has cavities with fixed depths.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Composite)]
        public MultipleFixedDepthDipPlate MultipleFixedDepthDipPlate
        {
            get
            {
                // This getter and the two below return null when the last load carried no data for
                // that composite or a delete notification removed it.
                return this._fieldMultipleFixedDepthDipPlate;
            }
        }

        /// <summary>
        /// Describes a round dip plate.
        /// </summary>
        [Architecture.Attributes.Documentation("Describes a round dip plate.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Composite)]
        public RoundDipPlate RoundDipPlate
        {
            get
            {
                return this._fieldRoundDipPlate;
            }
        }

        /// <summary>
        /// Describes a dip plate which can automatically adjust the dip depth during production.
        /// </summary>
        [Architecture.Attributes.Documentation("Describes a dip plate which can automatically adjust the dip depth during production.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AutomaticallyAdjustableDipDepthPlate AutomaticallyAdjustableDipDepthPlate
        {
            get
            {
                return this._fieldAutomaticallyAdjustableDipDepthPlate;
            }
        }

        /// <summary>
        /// Specifies the kind of the plate.
        /// </summary>
        [DefaultValue(DipPlateSpecies.MultipleFixedCavityDepths)]
        [Architecture.Attributes.Documentation("Specifies the kind of the plate.")]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public DipPlateSpecies Species
        {
            // Returns the locally mirrored value. No server call is made on read.
            get
            {
                return this._fieldSpecies;
            }
            set
            {
                // Setting the current value returns early. That avoids a server call and an empty
                // rollback entry.
                if (this._fieldSpecies.Equals(value))
                {
                    return;
                }

                // The setter uses the same retry loop as the constructors, inside a transaction
                // scope that commits only if no exception escapes.
                using (TransactionScope tc = new TransactionScope(SessionInstance))
                {
                    int nTriesToAccessChannel = 0;
                    lock (LockObject)
                    {
                        while (nTriesToAccessChannel < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive &&
                                      !SessionInstance.IsInitializing)
                                {
                                    Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTriesToAccessChannel);
                                }
                                else
                                {
                                    // The server is updated first. If that call throws, neither
                                    // the rollback entry nor the local field has changed yet.
                                    GetChannel().set_Species_Int_Long(this.OID_Long, (int)value);
                                    // The old value is recorded before the field is overwritten,
                                    // so IUndo.Undo can restore it later under the
                                    // DipPlateType_Species property id.
                                    this.RollbackManager.Set(this._fieldSpecies, PropertyId.DipPlateType_Species, this);
                                    this._fieldSpecies = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTriesToAccessChannel, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("DipPlateType:ProxyBizTypes.DipPlateSpecies Species: Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    tc.Commit();
                }
            }
        }

        /// <summary>
        /// The channel is requested from SessionManager on every call rather than stored, so it
        /// always matches the current SessionInstance.
        /// </summary>
        private IDipPlateType GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<IDipPlateType>("IDipPlateType", SessionInstance);
        }

        /// <summary>
        /// Exposes the typed service channel, not this proxy object, to IProxy callers.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }
                
        /// <summary>
        /// Routes a sub-object creation to the member that owns the association. The two
        /// collections handle the notification themselves. A composite field is filled only when it
        /// is empty or still has OID 0, so an existing composite with a real OID is kept. Unknown
        /// association ids go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                #region DipPlateType_m_spComments

                case AssociationId.DipPlateType_m_spComments:
                    // Both collections are created on the first LoadData, so a notification
                    // arriving before any load would hit a null field here.
                    this._fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                #endregion

                #region DipPlateType_m_spExternalLinks

                case AssociationId.DipPlateType_m_spExternalLinks:
                    this._fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                #endregion

                #region DipPlateType_m_spMultipleFixedDepthDipPlate

                case AssociationId.DipPlateType_m_spMultipleFixedDepthDipPlate:

                    if (this._fieldMultipleFixedDepthDipPlate == null || this._fieldMultipleFixedDepthDipPlate.OID_Long == 0)
                    {
                        this._fieldMultipleFixedDepthDipPlate = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MultipleFixedDepthDipPlate>(SessionInstance, notificationCreate, this);
                    }
                    break;
                #endregion

                #region DipPlateType_m_spRoundDipPlate

                case AssociationId.DipPlateType_m_spRoundDipPlate:

                    if (this._fieldRoundDipPlate == null || this._fieldRoundDipPlate.OID_Long == 0)
                    {
                        this._fieldRoundDipPlate = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RoundDipPlate>(SessionInstance, notificationCreate, this);
                    }
                    break;
                #endregion

                #region DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate

                case AssociationId.DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate:

                    if (this._fieldAutomaticallyAdjustableDipDepthPlate == null || this._fieldAutomaticallyAdjustableDipDepthPlate.OID_Long == 0)
                    {
                        this._fieldAutomaticallyAdjustableDipDepthPlate = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AutomaticallyAdjustableDipDepthPlate>(SessionInstance, notificationCreate, this);
                    }
                    break;
                #endregion

                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Searches the comments, then the links, then the three composites for the deleted OID. It
        /// stops at the first member that handles it and returns true. Returns the custom hook's
        /// answer when no member matches.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            #region DipPlateType_m_spComments

            if (this._fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            #endregion

            #region DipPlateType_m_spExternalLinks

            if (this._fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            #endregion

            #region DipPlateType_m_spMultipleFixedDepthDipPlate

            if (this._fieldMultipleFixedDepthDipPlate != null && this._fieldMultipleFixedDepthDipPlate.OID_Long == nDeleteSubObjectOid)
            {
                // If m_spMultipleFixedDepthDipPlate object does not have a owner of type NamedObject...
                // ... remove it from its old owner.
                if (this.ServerParentNamed != null)
                {
                    // ServerParentNamed is this object's named parent. When it is null, only the
                    // detach step is skipped; the field is still cleared.
                    this.ServerParentNamed.RemoveSubObject(this._fieldMultipleFixedDepthDipPlate);
                }
                this._fieldMultipleFixedDepthDipPlate = null;
                return true;
            }

            #endregion

            #region DipPlateType_m_spRoundDipPlate

            if (this._fieldRoundDipPlate != null && this._fieldRoundDipPlate.OID_Long == nDeleteSubObjectOid)
            {
                // If m_spRoundDipPlate object does not have a owner of type NamedObject...
                // ... remove it from its old owner.
                if (this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(this._fieldRoundDipPlate);
                }
                this._fieldRoundDipPlate = null;
                return true;
            }

            #endregion

            #region DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate

            if (this._fieldAutomaticallyAdjustableDipDepthPlate != null && this._fieldAutomaticallyAdjustableDipDepthPlate.OID_Long == nDeleteSubObjectOid)
            {
                // If m_spAutomaticallyAdjustableDipDepthPlate object does not have a owner of type NamedObject...
                // ... remove it from its old owner.
                if (this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(this._fieldAutomaticallyAdjustableDipDepthPlate);
                }
                this._fieldAutomaticallyAdjustableDipDepthPlate = null;
                return true;
            }
            #endregion

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
                /// <summary>
                /// Applies each update packet in order by property id, passing the packet version
                /// to SetVersionAndUpdate along with the field to update. The three composites and
                /// Species are handled here. Any other property id, including the collection
                /// properties, goes to the custom hook.
                /// </summary>
                internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int nPacketVersion = updatePacket.Version;
                switch ((PropertyId)updatePacket.PropertyId_Int)
                {
                    case PropertyId.DipPlateType_MultipleFixedDepthDipPlate:
                        SetVersionAndUpdate(PropertyId.DipPlateType_MultipleFixedDepthDipPlate, nPacketVersion, ref _fieldMultipleFixedDepthDipPlate, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MultipleFixedDepthDipPlate)updatePacket.NewValue);
                        break;
                    case PropertyId.DipPlateType_RoundDipPlate:
                        SetVersionAndUpdate(PropertyId.DipPlateType_RoundDipPlate, nPacketVersion, ref _fieldRoundDipPlate, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RoundDipPlate)updatePacket.NewValue);
                        break;
                    case PropertyId.DipPlateType_AutomaticallyAdjustableDipDepthPlate:
                        SetVersionAndUpdate(PropertyId.DipPlateType_AutomaticallyAdjustableDipDepthPlate, nPacketVersion, ref _fieldAutomaticallyAdjustableDipDepthPlate, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AutomaticallyAdjustableDipDepthPlate)updatePacket.NewValue);
                        break;
                    case PropertyId.DipPlateType_Species:
                        SetVersionAndUpdate(PropertyId.DipPlateType_Species, nPacketVersion, ref _fieldSpecies, (DipPlateSpecies)updatePacket.NewValue);
                        break;
                    default:
                        this.OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

        /// <summary>
        /// The int overload widens to long, which never loses a value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Wraps InternalFindObject with logging. The start message is written only in debug mode,
        /// but the result message in finally is written every time. That includes the exception
        /// path, where the result is still null, so "did not find" follows the error entry.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }

            try
            {
                result = InternalFindObject(nOid);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("DipPlateType.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep. It logs the same way as FindObject,
        /// including a not-found message after a rethrown exception.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }

            try
            {
            result = InternalFindObjectDeep(nOid);
            return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("DipPlateType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
        }

        /// <summary>
        /// Validates the dictionary before any logging, because the closing log in finally reads
        /// dictServerObjects.Count. The count logged there includes entries the caller placed in
        /// the dictionary before the call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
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
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("DipPlateType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// The null check runs first so the internal walk never receives a null list. Any failure
        /// during the walk is logged and rethrown.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("DipPlateType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same start, result and error
        /// logging as FindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }

            try
            {
                result = InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("DipPlateType.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. On an exception the finally
        /// block logs false, because result keeps its initial value.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("DipPlateType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.ToString());
            }
        }

        /// <summary>
        /// Undo works by swapping values. Only the first property of the operation is read. For
        /// Species, the stored old value goes into the field and the current value is written back
        /// into the undo entry. Example: an entry holding A while the field holds B leaves the
        /// field at A and the entry at B, so applying it again reverses the undo.
        /// </summary>
        void IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];

            PropertyId propertyId = undoProperty.Id;
            object valueOld = undoProperty.Value;

            if (propertyId == PropertyId.DipPlateType_Species)
            {
                // The log line is written before the swap, so it shows the value being replaced
                // and the value being restored.
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSpecies.ToString() + "] Orig Value = [" + (valueOld != null ? valueOld.ToString() : null) + "].", "Undo");
                object valueSave = _fieldSpecies;
                _fieldSpecies = (DipPlateSpecies)valueOld;
                valueOld = valueSave;
            }
            else
            {
                // Property ids other than Species go to the custom hook, and whatever it returns
                // is stored as the entry's value.
                valueOld = this.OnCustomUndo(propertyId, valueOld);
            }

            undoProperty.Value = valueOld;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Matches this object's own OID first. Any other OID is passed to InternalFindSubObject,
        /// and its result, which may be null, is returned unchanged.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)

        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objReturn = null;

                objReturn = InternalFindSubObject(nOid);
                return objReturn;
            }
            catch (Exception e)
            {
                Logger.DoLog("DipPlateType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Depth-first search. It checks this object, then each non-null member in a fixed order:
        /// comments, external links and the three composites. For each member it compares the
        /// member's own OID before searching inside it. The first match wins, and the custom hook
        /// is asked only when nothing matched.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)

        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objReturn = null;

                if (this.OID_Long == nOid)
                {
                    return this;
                }

                #region DipPlateType_m_spComments

                // A member that has not been created yet is skipped, so the search works on an
                // object that has never been loaded.
                if (this._fieldComments != null)
                {
                    if (this._fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    objReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldComments).InternalFindObjectDeep(nOid);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }
                }
                #endregion

                #region DipPlateType_m_spExternalLinks

                if (this._fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    objReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }
                }
                #endregion

                #region DipPlateType_m_spMultipleFixedDepthDipPlate

                if (this._fieldMultipleFixedDepthDipPlate != null)
                {
                    if (this._fieldMultipleFixedDepthDipPlate.OID_Long == nOid)
                    {
                        return _fieldMultipleFixedDepthDipPlate;
                    }
                    objReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldMultipleFixedDepthDipPlate).InternalFindObjectDeep(nOid);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }
                }
                #endregion

                #region DipPlateType_m_spRoundDipPlate

                if (this._fieldRoundDipPlate != null)
                {
                    if (this._fieldRoundDipPlate.OID_Long == nOid)
                    {
                        return _fieldRoundDipPlate;
                    }
                    objReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldRoundDipPlate).InternalFindObjectDeep(nOid);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }
                }
                #endregion

                #region DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate

                if (this._fieldAutomaticallyAdjustableDipDepthPlate != null)
                {
                    if (this._fieldAutomaticallyAdjustableDipDepthPlate.OID_Long == nOid)
                    {
                        return _fieldAutomaticallyAdjustableDipDepthPlate;
                    }
                    objReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldAutomaticallyAdjustableDipDepthPlate).InternalFindObjectDeep(nOid);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }
                }
                #endregion

                // The hook's result, which may be null, is the final answer when no member
                // matched.
                objReturn = OnInternalFindObjectDeep(nOid);
                return objReturn;
            }
            catch (Exception e)
            {
                Logger.DoLog("DipPlateType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Searches for a server object in the same member order as the deep search. Unlike that
        /// search, it does not compare member OIDs here and leaves matching to each member's own
        /// InternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)

        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objReturn = null;

                if (this.OID_Long == nServerObjectId)
                {
                    return this;
                }

                #region DipPlateType_m_spComments

                if (this._fieldComments != null)
                {
                    objReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldComments).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }
                }
                #endregion

                #region DipPlateType_m_spExternalLinks

                if (this._fieldExternalLinks != null)
                {
                    objReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }
                }
                #endregion

                #region DipPlateType_m_spMultipleFixedDepthDipPlate

                if (this._fieldMultipleFixedDepthDipPlate != null)
                {
                    objReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldMultipleFixedDepthDipPlate).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }
                }
                #endregion

                #region DipPlateType_m_spRoundDipPlate

                if (this._fieldRoundDipPlate != null)
                {
                    objReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldRoundDipPlate).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }
                }
                #endregion

                #region DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate

                if (this._fieldAutomaticallyAdjustableDipDepthPlate != null)
                {
                    objReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldAutomaticallyAdjustableDipDepthPlate).InternalFindServerObject(nServerObjectId);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }
                }
                #endregion

                objReturn = OnInternalFindServerObject(nServerObjectId);
                return objReturn;
            }
            catch (Exception e)
            {
                Logger.DoLog("DipPlateType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Adds server objects found below this one to the caller's dictionary, skipping members
        /// that are resource objects. The custom hook runs last.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increment changes only this call's copy of the level. Example: called with
                // 0, every member and the hook receive 1, and the caller's variable stays 0.
                nHierarchyLevel++;
                #region DipPlateType_m_spComments

                if (this._fieldComments != null)
                {
                    // Resource members are not descended into, so their children never enter the
                    // dictionary through this object.
                    if (!this._fieldComments.IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                #endregion

                #region DipPlateType_m_spExternalLinks

                if (this._fieldExternalLinks != null)
                {
                    if (!this._fieldExternalLinks.IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                #endregion

                #region DipPlateType_m_spMultipleFixedDepthDipPlate

                if (this._fieldMultipleFixedDepthDipPlate != null)
                {
                    if (!this._fieldMultipleFixedDepthDipPlate.IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldMultipleFixedDepthDipPlate).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                #endregion

                #region DipPlateType_m_spRoundDipPlate

                if (this._fieldRoundDipPlate != null)
                {
                    if (!this._fieldRoundDipPlate.IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldRoundDipPlate).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                #endregion

                #region DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate

                if (this._fieldAutomaticallyAdjustableDipDepthPlate != null)
                {
                    if (!this._fieldAutomaticallyAdjustableDipDepthPlate.IsResourceObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldAutomaticallyAdjustableDipDepthPlate).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                #endregion
                // The hook receives the incremented level, the same one the members received.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("DipPlateType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Collects sub-objects by descending into members that are neither resource objects nor
        /// named objects. Named members are left out, and the custom hook adds any extra children
        /// last.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                #region DipPlateType_m_spComments

                if (this._fieldComments != null)
                {
                    if (!this._fieldComments.IsResourceObject && !this._fieldComments.IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldComments).InternalGetChildSubObjects(childObjects);
                    }
                }
                #endregion

                #region DipPlateType_m_spExternalLinks

                if (this._fieldExternalLinks != null)
                {
                    if (!this._fieldExternalLinks.IsResourceObject && !this._fieldExternalLinks.IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                    }
                }
                #endregion

                #region DipPlateType_m_spMultipleFixedDepthDipPlate

                if (this._fieldMultipleFixedDepthDipPlate != null)
                {
                    if (!this._fieldMultipleFixedDepthDipPlate.IsResourceObject && !this._fieldMultipleFixedDepthDipPlate.IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldMultipleFixedDepthDipPlate).InternalGetChildSubObjects(childObjects);
                    }
                }
                #endregion

                #region DipPlateType_m_spRoundDipPlate

                if (this._fieldRoundDipPlate != null)
                {
                    if (!this._fieldRoundDipPlate.IsResourceObject && !this._fieldRoundDipPlate.IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldRoundDipPlate).InternalGetChildSubObjects(childObjects);
                    }
                }
                #endregion

                #region DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate

                if (this._fieldAutomaticallyAdjustableDipDepthPlate != null)
                {
                    if (!this._fieldAutomaticallyAdjustableDipDepthPlate.IsResourceObject && !this._fieldAutomaticallyAdjustableDipDepthPlate.IsNamedObject)
                    {
                        ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldAutomaticallyAdjustableDipDepthPlate).InternalGetChildSubObjects(childObjects);
                    }
                }
                #endregion
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("DipPlateType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns true when the OID is this object, a non-null member or anything referenced below
        /// a member. Members are checked in the same order as the find methods, and the custom hook
        /// decides only when none of them matched.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }

                #region DipPlateType_m_spComments

                if (this._fieldComments != null)
                {
                    if (this._fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                #endregion

                #region DipPlateType_m_spExternalLinks

                if (this._fieldExternalLinks != null)
                {
                    if (this._fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                #endregion

                #region DipPlateType_m_spMultipleFixedDepthDipPlate

                if (this._fieldMultipleFixedDepthDipPlate != null)
                {
                    if (this._fieldMultipleFixedDepthDipPlate.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldMultipleFixedDepthDipPlate).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                #endregion

                #region DipPlateType_m_spRoundDipPlate

                if (this._fieldRoundDipPlate != null)
                {
                    if (this._fieldRoundDipPlate.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldRoundDipPlate).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                #endregion

                #region DipPlateType_m_spAutomaticallyAdjustableDipDepthPlate

                if (this._fieldAutomaticallyAdjustableDipDepthPlate != null)
                {
                    if (this._fieldAutomaticallyAdjustableDipDepthPlate.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)this._fieldAutomaticallyAdjustableDipDepthPlate).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                #endregion

                // The custom hook's answer is returned unchanged when neither this object nor any
                // member matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("DipPlateType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    }

    #endregion
}
