/*
 * Keeps a client-side copy of one server-held production schedule and forwards every change to a
 * remote service channel. Each constructor either asks the server to create the object, in the
 * session's temporary folder or in a given folder, or loads an existing one by OID, by path or
 * from a data record. All of these end in LoadData, which fills the line coupler, the two scalar
 * settings and the three child collections, and registers the object in the session cache. Setters
 * and collection event handlers write to the server inside a TransactionScope and record old
 * values for IUndo. Notification and query methods walk the same members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using InternalData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Log = Cyretix.As.Oib.Common.Proxy.Logging;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy for one production schedule. The server owns the data; this class caches it and
    /// mirrors it. Scalar and reference properties write through GetChannel() and keep the cached
    /// field in step. The three collections are ListProxy and DictionaryProxy instances whose
    /// change events are wired in LoadData to handlers that call the matching server operation.
    /// Undo restores a cached field without calling the server.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class ProductionSchedule : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields
        /// <summary>
        /// Holds only the OID of the referenced line. Its IsLoaded flag is what the getter, the
        /// finders and the child-object walk test to decide whether a line is set at all, before
        /// any Line instance is resolved.
        /// </summary>
        private readonly Coupler _fieldLineId = new Coupler();
        /// <summary>
        /// Line instance resolved lazily from _fieldLineId. LoadData resets it to null on every
        /// load, so after a reload the next read of Line resolves it again from the new OID.
        /// </summary>
        private Line _fieldLine;
        /// <summary>
        /// Child elements in server order. Created once by the first LoadData and synchronised in
        /// place on later loads, so references handed out to callers stay valid across a Reload.
        /// </summary>
        private ListProxy<ProductionScheduleElement> _fieldProductionScheduleElements;
        /// <summary>
        /// Maps an int key to comment text. Each entry also carries a long record OID, taken from
        /// data.Comments_CR_Long. LoadData compares that record OID to decide whether an entry
        /// changed.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Raw int exactly as the server sends it. Neither the getter nor the setter looks at
        /// individual bits.
        /// </summary>
        private int _fieldLineControlDownloadSettings;
        /// <summary>
        /// Kept as the enum type locally; it travels as an int both in the data record and in the
        /// setter's server call.
        /// </summary>
        private Business.Types.RandomFeederSetupMode _fieldRandomFeederSetupMode;
        /// <summary>
        /// External link objects, handled the same way as the production schedule elements: built
        /// once, then synchronised in place.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Creates a new schedule on the server in the session's temporary folder for this object
        /// type. It uses the SessionInstance that the base class supplies when no session is passed
        /// in.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule()
        {
            // The scope spans the whole retry loop. Commit is reached only if the loop exits
            // without an exception escaping; a rethrown exception disposes the scope without
            // Commit.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Passed by ref to both helper calls, which may advance it. The loop stops once
                // the counter reaches SessionInstance.MaxNumberOfRetryAttempts. For example, with
                // a maximum of 3, it ends after the helpers have raised the counter to 3.
                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is marked dead and is not initializing, no server call
                        // is made. The helper checks liveness, and continue re-tests the loop
                        // condition, so the ref counter bounds how many times this branch repeats.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            continue;
                        }

                        // The server creates the object inside this temporary folder; the folder
                        // lookup itself happens inside the try, so its communication failures are
                        // retried too.
                        long oid = SessionInstance.GetTempFolder(ObjectServerType.ProductionSchedule).OID_Long;
                        // The create call returns the new object's data record, and LoadData
                        // copies it into this proxy and caches it.
                        LoadData(GetChannel().CreateFromFolder_Long(oid));
                        // Reaching this line means the server answered, so the session is marked
                        // alive again before leaving the loop.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        // Communication faults do not abort. The helper handles the error and
                        // updates the retry counter, and the while loop tries the create again.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        // Any other exception is logged with the constructor signature and
                        // rethrown unchanged. No retry happens and the scope is not committed.
                        Logger.DoLog("ProductionSchedule(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                // Commits whatever the loop did, including the case where it ran out of attempts
                // without a break.
                scope.Commit();
            }
        }

        /// <summary>
        /// Same as the parameterless constructor, except that the server creates the object in the
        /// given folder instead of the temporary one. folder must not be null, since its OID_Long
        /// is read inside the loop.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionScheduleProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(Folder folder)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            continue;
                        }

                        // The caller's folder OID replaces the temporary-folder lookup; everything
                        // else in the retry loop is unchanged.
                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Creates a new schedule in the temporary folder with an initial name and user text, which
        /// are passed to the server's create call as given.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(System.String strName, System.String strUserText)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            continue;
                        }

                        long oid = SessionInstance.GetTempFolder(ObjectServerType.ProductionSchedule).OID_Long;
                        // Name and user text go to the server in the same create call, so they
                        // arrive already set in the returned data record.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ProductionSchedule(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                scope.Commit();
            }
        }


        /// <summary>
        /// Combines the two previous variants: the server creates the object in the given folder
        /// with the given name and user text.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(Folder folder, System.String strName, System.String strUserText)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            continue;
                        }

                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Creates the object in the given folder with only a name; the server call used here takes
        /// no user text.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProductionSchedule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProductionSchedule(Folder folder, System.String strName)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            continue;
                        }

                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Session-aware counterpart of the parameterless constructor. The base constructor binds
        /// the given session first, so SessionInstance, the temp folder and the channel all belong
        /// to that session.
        /// </summary>
        public ProductionSchedule(Session session)
            : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            continue;
                        }

                        long oid = SessionInstance.GetTempFolder(ObjectServerType.ProductionSchedule).OID_Long;
                        LoadData(GetChannel().CreateFromFolder_Long(oid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ProductionSchedule(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Session-aware creation in a given folder; otherwise the same retry-and-commit pattern as
        /// above.
        /// </summary>
        public ProductionSchedule(Folder folder, Session session)
            : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            continue;
                        }

                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Session-aware creation in the session's temporary folder with a name and user text.
        /// </summary>
        public ProductionSchedule(string strName, string strUserText, Session session)
            : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            continue;
                        }

                        long oid = SessionInstance.GetTempFolder(ObjectServerType.ProductionSchedule).OID_Long;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ProductionSchedule(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Session-aware creation in a given folder with a name and user text.
        /// </summary>
        public ProductionSchedule(Folder folder, string strName, string strUserText, Session session)
            : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            continue;
                        }

                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                scope.Commit();
            }
        }


        /// <summary>
        /// Session-aware creation in a given folder with a name only.
        /// </summary>
        public ProductionSchedule(Folder folder, string strName, Session session)
            : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                            continue;
                        }

                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exception)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("ProductionSchedule(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Loads an existing schedule by OID. No TransactionScope is opened here, unlike the
        /// creating constructors.
        /// </summary>
        internal ProductionSchedule(long nOid, Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads an existing schedule by path through the same retrying Load pattern.
        /// </summary>
        internal ProductionSchedule(string strPath, Session session)
            : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Wraps a data record that the caller already holds; no server call is made.
        /// </summary>
        internal ProductionSchedule(InternalData::ProductionSchedule data, Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the record is not a production schedule record.
        /// </summary>
        internal ProductionSchedule(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            LoadData((InternalData::ProductionSchedule)data);
        }
        #endregion Constructors

        #region Public Static Finder
        #endregion Public Static Finder

        #region Protected Static Finder
        #endregion Protected Static Finder

        #region Load
        /// <summary>
        /// Fetches the record for nOid with LoadNi_Long, retrying communication and socket faults
        /// like the constructors. Other exceptions are logged and rethrown.
        /// </summary>
        private void Load(long nOid)
        {
            int numberOfRetryAttempts = 0;
            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        continue;
                    }

                    LoadData(GetChannel().LoadNi_Long(nOid));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ProductionSchedule.Load(int nOid): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Path-based counterpart of Load(long). It uses LoadNi with the path string and the same
        /// retry handling.
        /// </summary>
        private void Load(System.String strPath)
        {
            int numberOfRetryAttempts = 0;
            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        continue;
                    }

                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ProductionSchedule.Load(string strPath): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }

            }
        }
        #endregion Load

        #region LoadData
        /// <summary>
        /// Entry point used through the base class. Records of any other type are ignored without
        /// error, so the proxy keeps its current state.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            InternalData::ProductionSchedule internalData = data as InternalData::ProductionSchedule;
            if (internalData != null)
            {
                LoadData(internalData);
            }
        }

        /// <summary>
        /// Copies a server record into this proxy under LockObject. A fresh proxy builds its
        /// collections; a loaded one has them synchronised in place. A resource object that is
        /// already loaded is left untouched.
        /// </summary>
        internal void LoadData(InternalData::ProductionSchedule data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading ProductionSchedule with OID: {0}", data.OID_Long);

                // Resource objects are loaded once. Later records for them are dropped so that
                // their state stays as first loaded.
                if (IsLoaded == true && IsResourceObject == true)
                {
                    return;
                }

                // Cleared before any field changes and set again only at the very end. A failure
                // part-way through therefore leaves IsLoaded false.
                IsLoaded = false;

                // A negative OID is replaced when the session maps it. For example, a record with
                // OID -5 and MapOids[-5] = 1234 is rewritten to 1234 before SetOid, so the proxy
                // and the cache key use the mapped value.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and before the cache entry, because
                // AddNamedObject keys the cache on OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);
                _fieldLineControlDownloadSettings = data.LineControlDownloadSettings;
                _fieldRandomFeederSetupMode = (Business.Types.RandomFeederSetupMode) data.RandomFeederSetupMode_Int;
                // The reference arrives as a bare OID in the coupler; the cached Line is dropped
                // on the next line and rebuilt on demand.
                _fieldLineId.SetOID(data.Line_Long, SessionInstance);
                _fieldLine = null;

                // First load: create the proxy list. Later loads take the else branch and
                // synchronise instead, keeping the same list instance.
                if (_fieldProductionScheduleElements == null)
                {
                    // A resource object gets a list without an association id and without event
                    // handlers, so changes to it are not sent to the server by this class.
                    if (IsResourceObject)
                    {
                        _fieldProductionScheduleElements = new ListProxy<ProductionScheduleElement>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // For a normal object, the list is tied to its association id. The five
                        // handlers forward add, remove, clear, swap and move operations to the
                        // server.
                        _fieldProductionScheduleElements = new ListProxy<ProductionScheduleElement>(SessionInstance, this, AssociationId.ProductionSchedule_m_spProductionScheduleElements, false, false);
                        _fieldProductionScheduleElements.ListAdding += OnProductionScheduleElementsAdding;
                        _fieldProductionScheduleElements.ListRemoving += OnProductionScheduleElementsRemoving;
                        _fieldProductionScheduleElements.ListClearing += OnProductionScheduleElementsClearing;
                        _fieldProductionScheduleElements.ListSwapping += OnProductionScheduleElementsSwapping;
                        _fieldProductionScheduleElements.ListMoving += OnProductionScheduleElementsMoving;
                    }

                    // A null element list in the record leaves the new proxy list empty.
                    if (data.ProductionScheduleElements != null)
                    {
                        foreach (var internalItem in data.ProductionScheduleElements)
                        {
                            // Each record item is turned into an element through
                            // GetOrCreateNonserver and appended with AddInternal, in the record's
                            // order.
                            var item = ObjectInstanceHelper.GetOrCreateNonserver<InternalData::ProductionScheduleElement, ProductionScheduleElement>(SessionInstance, internalItem, _fieldProductionScheduleElements, AssociationId.ProductionSchedule_m_spProductionScheduleElements);
                            _fieldProductionScheduleElements.AddInternal(item, -1);
                        }
                    }
                }
                else
                {
                    // Reload path: the existing list is reconciled with the record rather than
                    // replaced.
                    if (data.ProductionScheduleElements != null)
                    {
                        // Keys are positions i in the incoming record list that the helper matched
                        // to existing elements. For example, with three incoming items and keys 0
                        // and 2 present, items 0 and 2 reuse the existing objects and reload them,
                        // while item 1 comes from GetOrCreateNonserver.
                        Dictionary<long, ProductionScheduleElement> newAndIndxInNewAtIndxInOrg = CollectionHelper.GetNewIndexesAndObjects(_fieldProductionScheduleElements, data.ProductionScheduleElements);
                        List<ProductionScheduleElement> newSyncItems = new List<ProductionScheduleElement>(data.ProductionScheduleElements.Count);
                        int i = 0;

                        foreach (var internalItem in data.ProductionScheduleElements)
                        {
                            ProductionScheduleElement item = null;

                            if (newAndIndxInNewAtIndxInOrg.ContainsKey(i))
                            {
                                item = newAndIndxInNewAtIndxInOrg[i];
                                // A reused element is refreshed from its record, so outside
                                // references to it see the new data.
                                item.LoadData(internalItem);
                            }
                            else
                            {
                                item = ObjectInstanceHelper.GetOrCreateNonserver<InternalData::ProductionScheduleElement, ProductionScheduleElement>(SessionInstance, internalItem, _fieldProductionScheduleElements, AssociationId.ProductionSchedule_m_spProductionScheduleElements);
                            }

                            newSyncItems.Add(item);
                            ++i;
                        }

                        // The complete list, built in the incoming order, is handed to
                        // SyncInternal in a single call.
                        _fieldProductionScheduleElements.SyncInternal(newSyncItems);
                    }
                    else
                    {
                        // A null list in the record empties the local collection.
                        _fieldProductionScheduleElements.ClearInternal();
                    }
                }

                // First load of the comment dictionary, built like the element list: resource
                // objects get no association id and no handlers.
                if (_fieldComments == null)
                {
                    // One configuration entry, false, is passed to the dictionary constructor.
                    List<Boolean> collectionPartsConfiguration = new List<bool>();
                    collectionPartsConfiguration.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, collectionPartsConfiguration);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.ProductionSchedule_m_spComments, false, collectionPartsConfiguration);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    // Each record entry is nested: the outer key is the comment key, and the inner
                    // pair holds the record OID and the text.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (var internalItem in data.Comments_CR_Long)
                        {
                            int internalKey = internalItem.Key;
                            var internalValue = internalItem.Value;
                            long internalKeyCRO = internalValue.Key;
                            string internalKeyCRX = internalValue.Value;
                            // Text and record OID are stored together under the key, which lets
                            // later loads compare record OIDs.
                            _fieldComments.AddInternal(internalKey, internalKeyCRX, internalKeyCRO);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // Gets the keys that the helper marks for removal against the incoming
                        // data, before any entry is changed.
                        var itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

                        foreach (KeyValuePair<int, KeyValuePair<long, string>> internalItem in data.Comments_CR_Long)
                        {
                            int internalKey = internalItem.Key;
                            var internalValue = internalItem.Value;
                            long internalKeyCRO = internalValue.Key;
                            string internalKeyCRX = internalValue.Value;
                            // Entries whose key and record OID already match are skipped. For
                            // example, with local {1:(10,"a")} and incoming {1:(10,"a"),
                            // 3:(12,"c")}, key 1 is kept as is and key 3 is added.
                            if (_fieldComments.ContainsCollectionRecord(internalKey, internalKeyCRO) == false)
                            {
                                // When a key exists with a different record OID, it is removed and
                                // added again. The key is also dropped from itemsToBeRemoved so
                                // that the final pass does not delete the fresh entry.
                                if (_fieldComments.ContainsKey(internalKey) == true)
                                {
                                    _fieldComments.RemoveInternal(internalKey);
                                    itemsToBeRemoved.Remove(internalKey);
                                }
                                _fieldComments.AddInternal(internalKey, internalKeyCRX, internalKeyCRO);
                            }
                        }

                        // Removes the remaining keys from the helper's list once all incoming
                        // entries have been applied.
                        foreach (int removeKey in itemsToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(removeKey);
                        }
                    }
                    else
                    {
                        // A null comment set in the record clears the local dictionary.
                        _fieldComments.ClearInternal();
                    }
                }

                // External links follow exactly the same build-once, synchronise-later pattern as
                // the production schedule elements.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.ProductionSchedule_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (var internalItem in data.ExternalLinks)
                        {
                            var item = ObjectInstanceHelper.GetOrCreateNonserver<InternalData::ExternalLink, ExternalLink>(SessionInstance, internalItem, _fieldExternalLinks, AssociationId.ProductionSchedule_m_spExternalLinks);
                            _fieldExternalLinks.AddInternal(item, -1);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // Same positional matching as for elements: keys are incoming positions
                        // that map to existing ExternalLink objects, which are reused and
                        // reloaded.
                        Dictionary<long, ExternalLink> newAndIndxInNewAtIndxInOrg = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> newSyncItems = new List<ExternalLink>(data.ExternalLinks.Count);
                        int i = 0;

                        foreach (var internalItem in data.ExternalLinks)
                        {
                            ExternalLink item = null;

                            if (newAndIndxInNewAtIndxInOrg.ContainsKey(i))
                            {
                                item = newAndIndxInNewAtIndxInOrg[i];
                                item.LoadData(internalItem);
                            }
                            else
                            {
                                item = ObjectInstanceHelper.GetOrCreateNonserver<InternalData::ExternalLink, ExternalLink>(SessionInstance, internalItem, _fieldExternalLinks, AssociationId.ProductionSchedule_m_spExternalLinks);
                            }

                            newSyncItems.Add(item);
                            ++i;
                        }

                        // Replaces the local order with the incoming order in one SyncInternal
                        // call.
                        _fieldExternalLinks.SyncInternal(newSyncItems);
                    }
                    else
                    {
                        _fieldExternalLinks.ClearInternal();
                    }
                }


                // Finishing steps run after all fields and collections are filled. The object type
                // is fixed, then the completion hook runs, and only then is IsLoaded set.
                UpdateObjectType(ObjectType.ProductionSchedule);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Single-attempt reload with no liveness check and no retry loop. Any exception is logged
        /// and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                InternalData::ProductionSchedule data = GetChannel().LoadNi_Long(OID_Long);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionSchedule.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Refetches this object's record by its own OID and feeds it through LoadData, using the
        /// same retry handling as the constructors.
        /// </summary>
        public override void Reload()
        {
            int numberOfRetryAttempts = 0;
            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                        continue;
                    }

                    // Because LoadData synchronises collections in place, existing proxy instances
                    // survive the reload.
                    InternalData::ProductionSchedule data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exception)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ProductionSchedule.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        /// <summary>
        /// Handler for the element list's ListAdding event. It checks the item with
        /// ValidateObjectSessionInstances, then sends the element's OID to the server. It returns
        /// -1.
        /// </summary>
        private long OnProductionScheduleElementsAdding(object sender, ListChangeArgs args)
        {
            long retOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                // The server is told only the OIDs of the schedule and the element; the cast fails
                // for items that are not ProductionScheduleElement.
                GetChannel().ProductionScheduleElementsAdd_Long(OID_Long, ((ProductionScheduleElement)args.Item).OID_Long);
                scope.Commit();
            }
            return retOid;
        }

        /// <summary>
        /// Sends the element's position, found with IndexOf in the live list, rather than its OID.
        /// The lookup therefore needs the item to still be present when the event fires.
        /// </summary>
        private long OnProductionScheduleElementsRemoving(object sender, ListChangeArgs args)
        {
            long retOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ProductionScheduleElementsRemove_Long(OID_Long, ProductionScheduleElements.IndexOf((ProductionScheduleElement)args.Item));
                scope.Commit();
            }
            return retOid;
        }

        /// <summary>
        /// Asks the server to clear all elements of this schedule; no per-item calls are made.
        /// </summary>
        private long OnProductionScheduleElementsClearing(object sender, ListChangeArgs args)
        {
            long retOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ProductionScheduleElementsClear_Long(OID_Long);
                scope.Commit();
            }
            return retOid;
        }

        /// <summary>
        /// Passes the two positions from the event arguments straight to the server's swap call.
        /// </summary>
        private long OnProductionScheduleElementsSwapping(object sender, ListChangeArgs args)
        {
            long retOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ProductionScheduleElementsSwap_Long(OID_Long, args.Value1, args.Value2);
                scope.Commit();
            }
            return retOid;
        }

        /// <summary>
        /// Passes the two values from the event arguments straight to the server's move call, in
        /// the same order.
        /// </summary>
        private long OnProductionScheduleElementsMoving(object sender, ListChangeArgs args)
        {
            long retOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ProductionScheduleElementsMove_Long(OID_Long, args.Value1, args.Value2);
                scope.Commit();
            }
            return retOid;
        }
        /// <summary>
        /// The only handler that returns a server value: the OID created for the new comment entry,
        /// instead of -1.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long retOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Key and value are cast from object to int and string. Arguments of other types
                // throw InvalidCastException before the server is called.
                retOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                scope.Commit();
            }
            return retOid;
        }

        /// <summary>
        /// Comments are removed by key, not by position.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long retOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                scope.Commit();
            }
            return retOid;
        }

        /// <summary>
        /// Clears all comments on the server in one call.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long retOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().CommentsClear_Long(OID_Long);
                scope.Commit();
            }
            return retOid;
        }
        /// <summary>
        /// Same as the element add handler, for external links: checks the item with
        /// ValidateObjectSessionInstances, sends its OID, returns -1.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long retOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                scope.Commit();
            }
            return retOid;
        }

        /// <summary>
        /// Like the element remove handler, it sends the link's current index in the live list.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long retOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                scope.Commit();
            }
            return retOid;
        }

        /// <summary>
        /// Clears all external links on the server in one call.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long retOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksClear_Long(OID_Long);
                scope.Commit();
            }
            return retOid;
        }

        /// <summary>
        /// Forwards the swap positions unchanged.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long retOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                scope.Commit();
            }
            return retOid;
        }

        /// <summary>
        /// Forwards the move arguments unchanged.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long retOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                scope.Commit();
            }
            return retOid;
        }
        #endregion LoadData

        #region Properties
        [Documentation("Line, for which this Production Schedule has been set up")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [global::System.ComponentModel.DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Line Line
        {
            // Returns null when the coupler holds no line. Otherwise it resolves the Line from the
            // coupler on first access and keeps it in _fieldLine.
            get
            {
                try
                {
                    // Resolution happens only once per load; LoadData clears _fieldLine, which
                    // makes the next read resolve it again.
                    if (_fieldLine == null && _fieldLineId.IsLoaded == true)
                    {
                        _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                    }

                    return _fieldLine;
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ProductionSchedule:ProxyBiz.Line Line: Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
            // Sends the new reference to the server and records the previous line for undo. It
            // then updates both the coupler and the cached instance.
            set
            {
                // The && pairs bind before the ||, so the setter returns early in two cases. One
                // is a cached line equal to value. The other is no line set and value null.
                // Clearing an already empty reference therefore makes no server call.
                if (_fieldLine != null && _fieldLine.Equals(value) == true || _fieldLineId.IsLoaded == false && value == null)
                {
                    return;
                }

                // Runs before the scope opens, so it happens outside the retry loop.
                ValidateObjectSessionInstances(value);

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }

                            // A non-null line is sent with set_LineRef_Long and its OID; null
                            // takes a separate server call that passes null.
                            if (value != null)
                            {
                                GetChannel().set_LineRef_Long(OID_Long, value.OID_Long);
                                // Reads the Line getter after the server call but before the
                                // fields change, so the rollback entry holds the previous line.
                                RollbackManager.Set(Line, PropertyId.ProductionSchedule_LineRef, this);
                                _fieldLineId.SetOID(value.OID_Long, SessionInstance);
                                _fieldLine = value;
                            }
                            else
                            {
                                GetChannel().set_Line_Long(OID_Long, null);
                                RollbackManager.Set(Line, PropertyId.ProductionSchedule_LineRef, this);
                                // Clearing sets the coupler to OID 0 and drops the cached
                                // instance.
                                _fieldLineId.SetOID(0, SessionInstance);
                                _fieldLine = null;
                            }

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ProductionSchedule:ProxyBiz.Line Line: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Live proxy list; adding, removing, clearing, swapping or moving through it triggers the
        /// server handlers wired in LoadData, except on resource objects.
        /// </summary>
        [Documentation("Collection of Production Schedule Elements")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ProductionScheduleElement", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ProductionScheduleElementCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ProductionScheduleElement> ProductionScheduleElements
        {
            // Returns the instance that LoadData created, which stays the same across reloads.
            get { return _fieldProductionScheduleElements; }
        }

        /// <summary>
        /// Keyed comment texts. Adds, removals and clears go to the server through the handlers
        /// wired in LoadData; the add handler returns the server's entry OID.
        /// </summary>
        [Documentation("Comments")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments
        {
            get { return _fieldComments; }
        }

        /// <summary>
        /// Integer settings value stored and sent unchanged.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0)]
        [Documentation("Bit wise coded download settings (DownloadSetting) which is used in line control.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int LineControlDownloadSettings
        {
            get { return _fieldLineControlDownloadSettings; }

            set
            {
                // Setting the current value again makes no server call and records no rollback
                // entry.
                if (_fieldLineControlDownloadSettings.Equals(value) == true)
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }

                            // Order matters: the server is written first, then the old value goes
                            // to RollbackManager, then the field changes. A failed server call
                            // leaves both the field and the rollback log unchanged.
                            GetChannel().set_LineControlDownloadSettings_Long(OID_Long, value);
                            RollbackManager.Set(_fieldLineControlDownloadSettings, PropertyId.ProductionSchedule_LineControlDownloadSettings, this);
                            _fieldLineControlDownloadSettings = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ProductionSchedule:int LineControlDownloadSettings: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Enum setting, sent to the server as its int value.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(Business.Types.RandomFeederSetupMode.Disabled)]
        [Documentation("Determine the mode of the random setup functionality")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Business.Types.RandomFeederSetupMode RandomFeederSetupMode
        {
            get { return _fieldRandomFeederSetupMode; }

            set
            {
                // Equal values return before any scope or server call.
                if (_fieldRandomFeederSetupMode.Equals(value) == true)
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                continue;
                            }

                            // The enum crosses the channel as an int; LoadData casts it back on
                            // the next load.
                            GetChannel().set_RandomFeederSetupMode_Int_Long(OID_Long, (int) value);
                            RollbackManager.Set(_fieldRandomFeederSetupMode, PropertyId.ProductionSchedule_RandomFeederSetupMode, this);
                            _fieldRandomFeederSetupMode = value;
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("ProductionSchedule:ProxyBizTypes.RandomFeederSetupMode RandomFeederSetupMode: Got exception!", Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// External links collection, forwarded to the server in the same way as
        /// ProductionScheduleElements.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get { return _fieldExternalLinks; }
        }
        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Linear scan in list order; the first element whose ID equals strGuid by ordinal string
        /// comparison is returned. Returns null when nothing matches, and also when strGuid is null
        /// and no element has a null ID.
        /// </summary>
        public ProductionScheduleElement GetProductionScheduleElementByGuid(string strGuid)
        {
            foreach (ProductionScheduleElement element in _fieldProductionScheduleElements)
            {
                if (element.ID == strGuid)
                {
                    return element;
                }
            }

            return null;
        }
        #endregion Public Methods

        #region GetChannel
        /// <summary>
        /// Looks up the channel on every call, by interface name and session, so each server call
        /// uses the channel the session currently holds.
        /// </summary>
        private Contracts.Service.Business.Objects.IProductionSchedule GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IProductionSchedule>(nameof(Contracts.Service.Business.Objects.IProductionSchedule), SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel that this class uses internally.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion GetChannel

        #region Throw exceptions on deserializing in none web session side 
        /// <summary>
        /// Runs after binary deserialization. It binds the object to the session that is being
        /// initialized for deserialization, then restores parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are registered, in the cache's static object area, and only
            // when a session was actually bound.
            if (_session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }
            // Runs last, after the session has been bound and any cache entry added.
            SetParentsAfterDeserialization();
        }
        #endregion Throw exceptions on deserializing in none web session side 

        #region Notification Methods
        /// <summary>
        /// Routes a create notification to the collection whose association id it names. Unknown
        /// association ids go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
                case (int)AssociationId.ProductionSchedule_m_spProductionScheduleElements:
                    _fieldProductionScheduleElements.ProcessCreateNotification(notificationCreate);
                    break;

                case (int)AssociationId.ProductionSchedule_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                    
                case (int)AssociationId.ProductionSchedule_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;

              // Keeps subclass or partial extensions able to handle associations this switch does
              // not list.
              default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        #endregion Notification Methods

        #region Notification receiving Methods
        /// <summary>
        /// Asks each collection in turn whether it owns the deleted sub-object; the first one that
        /// returns true ends the search. When none does, the custom hook decides.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldProductionScheduleElements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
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
        #endregion Notification receiving Methods

        #region Notification Receiving Methods
        /// <summary>
        /// Applies every packet in the update in order. Each packet names a single property, and
        /// its version is passed on with the new value.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The version goes to the base helpers together with the value.
                int version = packet.Version;

                switch (packet.PropertyId_Int)
                {
                    case (int)PropertyId.ProductionSchedule_LineRef:
                        // For the line, the new value is an OID. The helper updates the coupler
                        // and the cached Line reference together.
                        SetVersionAndUpdateReference(PropertyId.ProductionSchedule_LineRef, version, ref _fieldLine, _fieldLineId, (long)packet.NewValue);
                        break;
                    case (int)PropertyId.ProductionSchedule_LineControlDownloadSettings:
                        // The packet value is unboxed as int; a packet carrying another boxed type
                        // would throw InvalidCastException here.
                        SetVersionAndUpdate(PropertyId.ProductionSchedule_LineControlDownloadSettings, version, ref _fieldLineControlDownloadSettings, (int)packet.NewValue);
                        break;
                    case (int)PropertyId.ProductionSchedule_RandomFeederSetupMode:
                        // The boxed packet value is converted straight to the enum.
                        SetVersionAndUpdate(PropertyId.ProductionSchedule_RandomFeederSetupMode, version, ref _fieldRandomFeederSetupMode, (Business.Types.RandomFeederSetupMode)packet.NewValue);
                        break;

                  // Property ids this switch does not handle go to the custom hook, one packet at
                  // a time.
                  default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion Notification Receiving Methods

        #region Query Methods
        /// <summary>
        /// Int overload kept for callers using int OIDs; it widens to long and delegates.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long) nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. The start message is written only when debug
        /// logging is on. The finally block then reports the result, which is the object's type
        /// name or not found, even when an exception is rethrown.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject returnObject = null;
            if (Log::Logger.IsDebugEnabled) Log::Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());

            try
            {
                returnObject = InternalFindObject(nOid);
                return returnObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionSchedule.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Log::Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, ToString());
                }
                else
                {
                    Log::Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
        }

        /// <summary>
        /// Int overload; widens and delegates to the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep with the same start and result messages as
        /// FindObject.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject returnObject = null;
            if (Log::Logger.IsDebugEnabled) Log::Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());

            try
            {
                returnObject = InternalFindObjectDeep(nOid);
                return returnObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionSchedule.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Log::Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, ToString());
                }
                else
                {
                    Log::Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
        }

        /// <summary>
        /// Collects referenced server objects into dictServerObjects, keyed by object with their
        /// hierarchy level. A null dictionary throws ArgumentNullException before anything is
        /// logged.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Log::Logger.IsDebugEnabled) Log::Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionSchedule.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // Reports the dictionary's total count, which includes any entries the caller
                // added before the call.
                Log::Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Fills childObjects with sub-objects of the collections; a null list throws
        /// ArgumentNullException.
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
            catch (Exception exception)
            {
                Logger.DoLog("ProductionSchedule.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Int overload; widens and delegates.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject returnObject = null;
            if (Log::Logger.IsDebugEnabled) Log::Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());

            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
                return returnObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionSchedule.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Log::Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, ToString());
                }
                else
                {
                    Log::Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
        }

        /// <summary>
        /// Int overload; widens and delegates.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. It logs the boolean result in
        /// finally.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(long nOid)
        {
            Boolean returnValue = false;
            if (Log::Logger.IsDebugEnabled) Log::Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());

            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
                return returnValue;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionSchedule.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Log::Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, ToString());
            }
        }
        /// <summary>
        /// Swaps the cached field with the stored value and writes the displaced value back into
        /// the operation. Calling Undo twice on the same operation restores the original. The
        /// server is not called.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Reads only the first entry of the operation.
            var info = operation[0];
            PropertyId propertyId = info.Id;
            object value = info.Value;
            switch (propertyId)
            {
                case PropertyId.ProductionSchedule_LineRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLine + "] Orig Value = [" + value + "].", "Undo");
                    // The current line is kept so it can be written back, and the coupler follows
                    // the restored line, or 0 when it is null. Example: undoing a change from line
                    // A to line B restores A, sets the coupler to A's OID, and stores B in the
                    // operation.
                    Line tmp = _fieldLine;
                    _fieldLine = (Line)value;
                    if (_fieldLine != null)
                    {
                        _fieldLineId.SetOID(_fieldLine.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldLineId.SetOID(0, SessionInstance);
                    }
                    value = tmp;
                    break;
                case PropertyId.ProductionSchedule_LineControlDownloadSettings:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldLineControlDownloadSettings + "] Orig Value = [" + value + "].", "Undo");
                    // The current value is boxed before the stored value is unboxed into the
                    // field, so the swap needs no second field.
                    object tmp0 = _fieldLineControlDownloadSettings;
                    _fieldLineControlDownloadSettings = (int)value;
                    value = tmp0;
                    break;
                case PropertyId.ProductionSchedule_RandomFeederSetupMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRandomFeederSetupMode + "] Orig Value = [" + value + "].", "Undo");
                    object tmp1 = _fieldRandomFeederSetupMode;
                    _fieldRandomFeederSetupMode = (Business.Types.RandomFeederSetupMode)value;
                    value = tmp1;
                    break;

                default:
                    // Other property ids are handed to the custom undo hook, whose return value
                    // becomes the stored value.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }

            // The displaced value is stored back, which turns this undo entry into its own redo.
            info.Value = value;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }

        /// <summary>
        /// Matches this object's own OID first, then delegates the search to InternalFindSubObject.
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
            catch (Exception exception)
            {
                Logger.DoLog("ProductionSchedule.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>
        /// Depth-first search by OID. It checks itself, then the line and everything below it, then
        /// each collection object and its contents, in field order, and finally the custom hook.
        /// The first match wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject returnObject = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                // This search resolves an unloaded line from its coupler as a side effect, so a
                // deep find can create the Line proxy.
                if (_fieldLine == null && _fieldLineId.IsLoaded == true)
                {
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                }

                if (_fieldLine != null)
                {
                    if (_fieldLine.OID_Long == nOid)
                    {
                        return _fieldLine;
                    }

                    returnObject = ((InternalIObject)_fieldLine).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                // A collection can match by its own OID before its contents are searched.
                if (_fieldProductionScheduleElements != null)
                {
                    if (_fieldProductionScheduleElements.OID_Long == nOid)
                    {
                        return _fieldProductionScheduleElements;
                    }

                    returnObject = ((InternalIObject)_fieldProductionScheduleElements).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    returnObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    returnObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                // Null when neither the built-in members nor the hook find the OID.
                returnObject = OnInternalFindObjectDeep(nOid);

                return returnObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionSchedule.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>
        /// Finds a server object by OID. The line is compared by its coupler OID, so it is resolved
        /// only when it actually matches. Collections are searched only through their contents, not
        /// their own OIDs.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject returnObject = null;

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                // Needs the coupler to be loaded. Resolving the Line happens only on a match,
                // which the log line then records.
                if (_fieldLineId.IsLoaded == true && _fieldLineId.OID == nServerObjectId)
                {
                    if (_fieldLine == null)
                    {
                        _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldLine.ObjectType);
                    return _fieldLine;
                }

                if (_fieldProductionScheduleElements != null)
                {
                    returnObject = ((InternalIObject)_fieldProductionScheduleElements).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (_fieldComments != null)
                {
                    returnObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                if (_fieldExternalLinks != null)
                {
                    returnObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }

                returnObject = OnInternalFindServerObject(nServerObjectId);

                return returnObject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionSchedule.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Adds referenced server objects to dictServerObjects and recurses through them. Every
        /// child is recorded one level deeper than the level passed in.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The increment applies to this call only. For example, when called with level 0,
                // the line is recorded at level 1, and level 1 is passed to the recursive calls.
                nHierarchyLevel++;

                //Part1
                if (bOnlyIncludeLoaded == false && _fieldLine == null && _fieldLineId.IsLoaded == true)
                {
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                }

                // Only a line that reports itself as a server object is recorded and descended
                // into.
                if (_fieldLine != null && _fieldLine.IsServerObject == true)
                {
                    // An object seen through another path keeps its first recorded level. The
                    // recursion below still runs for it.
                    if (!dictServerObjects.ContainsKey(_fieldLine))
                    {
                        dictServerObjects.Add(_fieldLine, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                //Part2
                if (_fieldProductionScheduleElements != null && _fieldProductionScheduleElements.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldProductionScheduleElements).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                //Part3
                if (_fieldComments != null && _fieldComments.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                //Part4
                if (_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionSchedule.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Collects sub-objects only from collections that are neither resource objects nor
                // named objects, then lets the hook add more.
                if (_fieldProductionScheduleElements != null && _fieldProductionScheduleElements.IsResourceObject == false && _fieldProductionScheduleElements.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldProductionScheduleElements).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldComments != null && _fieldComments.IsResourceObject == false && _fieldComments.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false && _fieldExternalLinks.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ProductionSchedule.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Int overload; widens and delegates.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>
        /// Returns true when nOid is this object, the line, a collection or anything beneath them;
        /// otherwise the custom hook decides. The checks run in field order.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                // Unlike the deep find, this check does not resolve the line from its coupler. A
                // line that has not been resolved yet is not searched here.
                if (_fieldLine != null)
                {
                    if (_fieldLine.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldLine).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                if (_fieldProductionScheduleElements != null)
                {
                    if (_fieldProductionScheduleElements.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldProductionScheduleElements).InternalIsReferencedInHierarchy(nOid))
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
            catch (Exception exception)
            {
                Logger.DoLog("ProductionSchedule.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion Query Methods
    }
}
