using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows.Forms;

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
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ServerInterface = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterSetup;
using ObjectData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterSetup;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable proxy type that also implements IDeserializationCallback, IProxy and IUndo; all
    /// server access goes through GetChannel, and all loaded state is written under LockObject.
    /// </summary>
    [Serializable()]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [System.Obsolete("This class is no more supported in SIPLACE Pro 18.0 or higher")]
    public sealed class PrinterSetup : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Cached Line instance resolved lazily from _fieldLineId; LoadData resets it to null, so
        /// the next read of Line resolves it again from the coupler's current OID.
        /// </summary>
        Line _fieldLine;
        /// <summary>
        /// Created once by the first LoadData call and kept for the object's lifetime; later loads
        /// only add, replace or remove entries, so outside references to Comments stay valid across
        /// reloads.
        /// </summary>
        DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Created once by the first LoadData call and then synchronised in place on later loads,
        /// so the same ListProxy instance is returned by ExternalLinks after a Reload.
        /// </summary>
        ListProxy<ExternalLink> _fieldExternalLinks;

        /// <summary>
        /// Runs after the serializer has rebuilt the fields: it binds the object to the session
        /// used for deserialization, and only when that session exists and this is a resource
        /// object registers it as a static cache entry under its OID before parent links are
        /// restored.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            //Set dynamic parent references after deserialization
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Holds only the OID of the referenced Line; LoadData sets it from data.Line_Long and
        /// update notifications change it, while the Line object itself is created on demand from
        /// it.
        /// </summary>
        readonly Coupler _fieldLineId = new Coupler();
        /// <summary>
        /// Creates a new server object in the session's temporary folder for the PrinterSetup type
        /// and loads the returned data. The retry loop runs until the call succeeds or nRetry
        /// reaches the session's MaxNumberOfRetryAttempts; ForceCheckAlive and
        /// HandleCommunicationError receive nRetry by reference and so take part in counting
        /// attempts.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterSetup()
        {
            // The scope is committed after the loop ends; an exception leaving the loop skips
            // Commit and the scope is only disposed.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    // The while loop has the try statement as its single body, so each pass is one
                    // attempt; the loop ends on break after a successful load or when nRetry is no
                    // longer below the limit.
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        try
                        {
                            // A dead service is probed first instead of calling it, but while the
                            // session is still initializing the call is tried even if the service
                            // is not marked alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // The target folder is looked up on every attempt, so a retry uses
                                // the temporary folder the session reports at that time.
                                long value = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID_Long;

                                // The server creates the object and returns its data; LoadData
                                // then fills this instance and registers it in the object cache.
                                LoadData(GetChannel().CreateFromFolder_Long(value));
                                // A successful call proves the service answers, so the session
                                // flag is set back to alive for later calls.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            // WCF communication failures are treated as retryable and handed to
                            // the shared helper with the current count.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            // Socket failures are handled the same way as communication failures,
                            // so both count toward the same retry limit.
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown unchanged, which ends the
                            // loop on the first attempt and skips scope.Commit.
                            Logger.DoLog("PrinterSetup(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                }
                // Reached both after a successful break and when the retry limit is used up
                // without a load, so the second case returns an instance that LoadData never
                // filled.
                scope.Commit();
            }
        }

        /// <summary>
        /// Same retry and transaction pattern as the parameterless constructor, but the object is
        /// created in the given folder; a null folder throws a NullReferenceException inside the
        /// try, which the general catch logs and rethrows.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetupProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterSetup(Folder folder)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                // folder.OID_Long is read on each attempt, so the folder only
                                // needs to stay valid for the duration of the constructor.
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Creates the object in the session's temporary folder with the given name and user text,
        /// using the same retry loop and commit order as the other constructors.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterSetup(string strName, string strUserText)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                long value = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID_Long;

                                // Name and user text are sent with the create call, so the server
                                // object is named when it is created rather than by a later
                                // update.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(value, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterSetup(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Creates a named object with user text inside the given folder; on success LoadData
        /// receives the server's data, including the OID it assigned.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterSetup(Folder folder, string strName, string strUserText)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Creates a named object in the given folder without user text, through the
        /// CreateFromFolderWithName_Long variant of the channel call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterSetup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterSetup(Folder folder, string strName)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Passes the session to the base constructor so SessionInstance is that session during the
        /// create call; otherwise the same as the parameterless constructor, creating the object in
        /// that session's temporary folder.
        /// </summary>
        public PrinterSetup(ProxyArch.Session session) : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                long value = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID_Long;

                                LoadData(GetChannel().CreateFromFolder_Long(value));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterSetup(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Uses the given session and creates the object in the given folder, with the same retry,
        /// logging and commit order as the other constructors.
        /// </summary>
        public PrinterSetup(Folder folder, ProxyArch.Session session) : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Uses the given session, creates the object in its temporary folder and sets name and
        /// user text as part of the create call.
        /// </summary>
        public PrinterSetup(string strName, string strUserText, ProxyArch.Session session) : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                long value = SessionInstance.GetTempFolder(ObjectServerType.PrinterSetup).OID_Long;

                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(value, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterSetup(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Uses the given session and creates the object in the given folder with both name and
        /// user text supplied to the server.
        /// </summary>
        public PrinterSetup(Folder folder, string strName, string strUserText, ProxyArch.Session session) : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Uses the given session and creates a named object in the given folder, without user
        /// text.
        /// </summary>
        public PrinterSetup(Folder folder, string strName, ProxyArch.Session session) : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            }
                            else
                            {
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("PrinterSetup(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Wraps an existing server object by OID; unlike the public constructors no
        /// TransactionScope is opened, since loading does not change server data.
        /// </summary>
        internal PrinterSetup(long nOid, ProxyArch.Session session) : base(session) { Load(nOid); }

        /// <summary>
        /// Wraps an existing server object found by its path, loaded through the same retry loop as
        /// the OID overload.
        /// </summary>
        internal PrinterSetup(string strPath, ProxyArch.Session session) : base(session) { Load(strPath); }

        /// <summary>
        /// Builds the proxy straight from data already fetched, with no server call; LoadData still
        /// registers it in the session's object cache.
        /// </summary>
        internal PrinterSetup(ObjectData data, ProxyArch.Session session) : base(session) { LoadData(data); }

        /// <summary>
        /// Accepts the general named-object data type but casts it to this type's data, so data of
        /// any other type throws an InvalidCastException before anything is loaded.
        /// </summary>
        internal PrinterSetup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Session session) : base(session) { LoadData((ObjectData)data); }

        /// <summary>
        /// Fetches the object's data by OID through LoadNi_Long and loads it, retrying
        /// communication and socket errors like the constructors; other exceptions are logged and
        /// rethrown.
        /// </summary>
        void Load(long nOid)
        {
            int nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrinterSetup.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
            }
        }

        /// <summary>
        /// Same as the OID overload but fetches the data by path through LoadNi.
        /// </summary>
        void Load(string strPath)
        {
            int nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrinterSetup.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
            }
        }

        /// <summary>
        /// Loads only when the base data is this type's data; null or data of another type leaves
        /// the object unchanged with no error.
        /// </summary>
        internal override void LoadDataFromBase(SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            ObjectData castedData = data as ObjectData;
            if (castedData != null)
            {
                LoadData(castedData);
            }
        }

        /// <summary>
        /// Central load step used by every constructor, Load, Reload and LoadDataFromBase, all of
        /// which hold or take LockObject; it replaces the OID, base data and Line reference and
        /// brings the two collections in line with the incoming data.
        /// </summary>
        internal void LoadData(ObjectData data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading PrinterSetup with OID: {0}", data.OID_Long);
                // A resource object that is already loaded is never refreshed, so later calls,
                // including Reload, leave its cached state as it is.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded stays false for the whole update and is set to true only at the end, so
                // an exception part way through leaves the object marked as not loaded.
                IsLoaded = false;
                // A negative OID that the session has remapped is replaced in the incoming data
                // itself; for example, data.OID_Long of -5 with MapOids[-5] equal to 1200 makes
                // this object and its cache entry use 1200.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before base.LoadData and the cache registration so both see the
                // final, possibly remapped value.
                SetOid(data.OID_Long);
                base.LoadData(data);

                // Registers this instance under its OID so other lookups in the session return
                // this same proxy.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // The coupler receives the new Line OID and the cached Line is cleared, so a
                // changed reference is picked up on the next access instead of returning the old
                // instance.
                _fieldLineId.SetOID(data.Line_Long, SessionInstance);
                _fieldLine = null;

                // The first load builds the comments proxy and fills it; later loads keep the
                // instance and only apply differences.
                if (_fieldComments == null)
                {
                    // A single-entry list holding false is passed as the buffering information for
                    // the dictionary proxy.
                    List<bool> bufferingInformation = new List<bool>
                        {
                            false
                        };

                    // For resource objects the proxy is built without an association ID and no
                    // change handlers are attached, so edits to it are not sent to the server by
                    // this class.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, bufferingInformation);
                    }
                    else
                    {
                        // For other objects the proxy is tied to the comments association and its
                        // add, remove and clear events call the server handlers below.
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.PrinterSetup_m_spComments, false, bufferingInformation);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    // Each entry maps a comment key to a pair of record OID and text; a null map
                    // on first load leaves the dictionary empty.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                            int key = kvp.Key;
                            long oid = kvp.Value.Key;
                            string value = kvp.Value.Value;
                            _fieldComments.AddInternal(key, value, oid);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // The helper supplies the keys to delete; deletions are done after the
                        // adds so the loop below can still take keys out of this list.
                        List<int> itemsToRemove = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);

                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                            int key = kvp.Key;
                            long oid = kvp.Value.Key;
                            string value = kvp.Value.Value;

                            // An entry whose key and record OID already match is left alone; only
                            // new keys or keys now backed by another record are written.
                            if (!_fieldComments.ContainsCollectionRecord(key, oid))
                            {
                                // A key that exists with a different record is replaced: for
                                // example, key 3 held by record 10 while the data has key 3 with
                                // record 11 removes the old entry, takes 3 off itemsToRemove so
                                // the final pass does not delete the new entry, and then adds key
                                // 3 with record 11.
                                if (_fieldComments.ContainsKey(key))
                                {
                                    _fieldComments.RemoveInternal(key);
                                    itemsToRemove.Remove(key);
                                }
                                _fieldComments.AddInternal(key, value, oid);
                            }
                        }

                        // Whatever remains in the list after the adds is deleted, using the
                        // internal removal.
                        foreach (int item in itemsToRemove)
                        {
                            _fieldComments.RemoveInternal(item);
                        }
                    }
                    else
                    {
                        // Data with no comment map means the object has none, so existing entries
                        // are cleared.
                        _fieldComments.ClearInternal();
                    }
                }
                
                // The external links proxy is built on first load in the same way as the comments:
                // resource objects get no handlers, other objects get all five list event handlers
                // wired to server calls.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.PrinterSetup_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataObject in data.ExternalLinks)
                        {
                            // Each link data item is turned into an ExternalLink through
                            // GetOrCreateNonserver tied to this list and association, then
                            // appended with -1 as the second argument.
                            ExternalLink @object = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataObject, _fieldExternalLinks, AssociationId.PrinterSetup_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(@object, -1);
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // The helper returns, by position in the new data list, the existing link
                    // objects that can be reused; positions not in the dictionary get a newly
                    // created or cached object.
                    Dictionary<long, ExternalLink> dictionary = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                    List<ExternalLink> objects = new List<ExternalLink>(data.ExternalLinks.Count);

                    int index = 0;
                    foreach (SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataObject in data.ExternalLinks)
                    {
                        ExternalLink @object = null;
                        // For example, three incoming links where the dictionary holds positions 0
                        // and 2 reload the objects at 0 and 2 from their data and create one for
                        // position 1, giving an ordered list of three.
                        if (dictionary.ContainsKey(index))
                        {
                            @object = dictionary[index];
                            @object.LoadData(dataObject);
                        }
                        else
                        {
                            @object = ObjectInstanceHelper.GetOrCreateNonserver<SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataObject, _fieldExternalLinks, AssociationId.PrinterSetup_m_spExternalLinks, false);
                        }

                        objects.Add(@object);
                        index++;
                    }

                    // The whole ordered list is handed over at once so the proxy ends with exactly
                    // these objects in the data's order.
                    _fieldExternalLinks.SyncInternal(objects);
                }
                else
                {
                    // A null link list in later data empties the existing list.
                    _fieldExternalLinks.ClearInternal();
                }
                // The type is updated after both collections are in place and before
                // OnLoadDataComplete runs.
                UpdateObjectType(ObjectType.PrinterSetup);

                // The completion hook runs while IsLoaded is still false, and the flag is set only
                // after the hook returns without an exception.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads with a single attempt: no alive check and no retry loop, so any failure,
        /// including a communication error, is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    // The current OID is used, so the object must already have been loaded once.
                    ObjectData data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterSetup.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Fetches the current server data by OID with the same retry loop as Load; for a resource
        /// object that is already loaded the data is fetched but LoadData returns without applying
        /// it.
        /// </summary>
        public override void Reload()
        {
            int nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                        }
                        else
                        {
                            ObjectData data = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (global::System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex,
                                                                       SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("PrinterSetup.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
            }
        }

        /// <summary>
        /// Sends a new comment to the server when the proxy raises its adding event; the key and
        /// value are cast to int and string, so any other types throw an InvalidCastException
        /// before the call, and the server's result is returned to the proxy.
        /// </summary>
        long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            long newOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    newOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                }
                scope.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// Tells the server to remove the comment with the given key; this handler returns -1 in
        /// every case.
        /// </summary>
        long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            long newOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                }
                scope.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// Clears all comments on the server for this object's OID and returns -1.
        /// </summary>
        long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            long newOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().CommentsClear_Long(OID_Long);
                }
                scope.Commit();
            }
            return newOid;
        }

        /// <summary>
        /// The link's session is validated before the lock is taken and before the server is told
        /// to add it; the server is given the link's OID and the handler returns -1.
        /// </summary>
        long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            long newOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                }
                scope.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// The server removes by position, so the link's index is looked up in ExternalLinks at the
        /// moment the event is handled and sent with this object's OID.
        /// </summary>
        long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            long newOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                }
                scope.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// Clears all external links of this object on the server and returns -1.
        /// </summary>
        long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            long newOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksClear_Long(OID_Long);
                }
                scope.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// Value1 and Value2 from the event are sent as the two positions to swap on the server.
        /// </summary>
        long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            long newOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return newOid;
        }
        /// <summary>
        /// Value1 and Value2 are sent as the source and target positions of the move.
        /// </summary>
        long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            long newOid = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return newOid;
        }

        /// <summary>
        /// Returns the cached Line when there is one; otherwise resolves it from the coupler only
        /// if the coupler holds a loaded OID, and returns null when it does not.
        /// </summary>
        [Documentation("Use this type of link to maintain a live connection to a Line object.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        public Line Line
        {
            get
            {
                if (_fieldLine != null)
                {
                    return _fieldLine;
                }

                if (_fieldLineId.IsLoaded)
                {
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                }
                return _fieldLine;
            }
        }

        /// <summary>
        /// Returns the dictionary built by LoadData, which is null until the first load has run.
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments
        {
            get { return _fieldComments; }
        }

        /// <summary>
        /// Returns the list built by LoadData, which is null until the first load; later loads keep
        /// the same instance.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get { return _fieldExternalLinks; }
        }

        /// <summary>
        /// A channel is requested on every call, keyed by the service name and this object's
        /// session, so objects from different sessions reach their own server.
        /// </summary>
        ServerInterface GetChannel()
        {
            return SessionManager.GetChannel<ServerInterface>("IPrinterSetup", SessionInstance);
        }

        /// <summary>
        /// Exposes the service channel through IProxy, the same channel the proxy's own calls use.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Create notifications are dispatched by association ID to the matching collection; any
        /// other association goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.PrinterSetup_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.PrinterSetup_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        /// <summary>
        /// The first handler that reports the sub-object as its own ends the search, so comments
        /// are checked before external links and the custom hook runs only when neither claims it.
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
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Each packet carries a property ID and a version; only the Line reference is handled
        /// here, updating the coupler and cached Line with the new OID, and all other properties go
        /// to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                switch (packet.PropertyId_Int)
                {
                    case (int)PropertyId.PrinterSetup_LineRef:
                        this.SetVersionAndUpdateReference(PropertyId.PrinterSetup_LineRef, version, ref _fieldLine, _fieldLineId, (long)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// The int overload widens the OID to long and calls the long version, so both give the
        /// same result.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// The start entry is logged only when debug logging is on, but the result entry is written
        /// in finally on every path; after an exception result is still null, so a not-found entry
        /// follows the error entry.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                result = InternalFindObject(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterSetup.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
        }


        /// <summary>
        /// Widens the OID to long and calls the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObjectDeep with the same logging pattern as FindObject, including the
        /// not-found entry after an exception.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                result = InternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterSetup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
        }


        /// <summary>
        /// The null check runs before anything is logged, so a null dictionary throws
        /// ArgumentNullException without reaching finally; otherwise the object count is logged in
        /// finally even when the walk fails.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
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
            catch (Exception ex)
            {
                Logger.DoLog("PrinterSetup.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Checks the list for null, then collects sub-objects through InternalGetChildSubObjects,
        /// logging and rethrowing any failure.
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
            catch (Exception ex)
            {
                Logger.DoLog("PrinterSetup.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Widens the server object ID to long and calls the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Wraps InternalFindServerObject; the result is logged in finally whether or not the
        /// search succeeded.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                result = InternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterSetup.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
        }

        /// <summary>
        /// Widens the OID to long and calls the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Wraps InternalIsReferencedInHierarchy; if it throws, result keeps its initial false and
        /// that value is logged in finally.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterSetup.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
            }
        }

        /// <summary>
        /// Only the first property of the undo operation is processed; its value goes through
        /// OnCustomUndo and the returned value is stored back into the property, as no property of
        /// this type is undone here directly.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property = operation[0];
            PropertyId propertyId = property.Id;
            object val = property.Value;


            val = OnCustomUndo(propertyId, val);


            property.Value = val;
        }

        /// <summary>
        /// Widens the OID to long and calls the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Checks this object and then its sub-objects through InternalFindSubObject; unlike the
        /// deep search it does not resolve or search the Line.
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
            catch (Exception ex)
            {
                Logger.DoLog("PrinterSetup.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Widens the OID to long and calls the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Searches in a fixed order of this object, the Line, the comments, the external links and
        /// finally the custom hook, returning the first match.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject result = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                // The deep search resolves and caches the Line from its coupler if it has not been
                // created yet, so a search can create the Line instance as a side effect.
                if (_fieldLine == null && _fieldLineId.IsLoaded)
                {
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                }

                if (_fieldLine != null)
                {
                    if (_fieldLine.OID_Long == nOid)
                    {
                        return _fieldLine;
                    }
                    // The Line's own hierarchy is searched after its OID, so objects reachable
                    // through the Line count as found here.
                    result = ((InternalIObject)_fieldLine).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                // The collection proxy itself can match by OID before its entries are searched.
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    result = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    result = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }

                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterSetup.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Widens the server object ID to long and calls the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Looks for a server object by OID in this object, the Line, the comments, the external
        /// links and the custom hook, in that order.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject result = null;

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                // A Line match is decided from the coupler's OID, so the Line object is created
                // only when it is the one being looked for; the Line's own children are not
                // searched here.
                if (_fieldLineId.IsLoaded && _fieldLineId.OID == nServerObjectId)
                {
                    if (_fieldLine == null)
                    {
                        _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldLine.ObjectType);
                    return _fieldLine;
                }
                // The collections are searched whenever they exist, including those of resource
                // objects.
                if (_fieldComments != null)
                {
                    result = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    result = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }

                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterSetup.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// nHierarchyLevel is raised by one, so direct children are recorded one level below the
        /// caller. The Line is added only once, and its own children are walked only then.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                ++nHierarchyLevel;

                // With bOnlyIncludeLoaded false the Line is resolved from its coupler first; with
                // true only a Line already cached in _fieldLine is included.
                if (!bOnlyIncludeLoaded && _fieldLine == null && _fieldLineId.IsLoaded)
                {
                    _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
                }

                if (_fieldLine != null)
                {
                    // Only a Line that is a server object is recorded; for example, a caller at
                    // level 0 records the Line at level 1 and passes 1 on to the Line's own walk.
                    if (_fieldLine.IsServerObject)
                    {
                        // The ContainsKey check keeps a Line that is reached by several paths from
                        // being added twice and stops a repeated walk of its subtree.
                        if (!dictServerObjects.ContainsKey(_fieldLine))
                        {
                            dictServerObjects.Add(_fieldLine, nHierarchyLevel);
                            ((InternalIObject)_fieldLine).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                        }
                    }
                }
                // The collections are not recorded themselves; their contents are walked at the
                // same incremented level unless the collection is a resource object.
                if (_fieldComments != null)
                {
                    if (!_fieldComments.IsResourceObject)
                    {
                        ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (!_fieldExternalLinks.IsResourceObject)
                    {
                        ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterSetup.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Collects sub-objects only from collections that are neither resource nor named objects;
        /// the Line is a separate server object and is never added here.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                if (_fieldComments != null)
                {
                    if (!_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                    {
                        ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (!_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                    {
                        ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                    }
                }

                // The custom hook runs after both collections, so its entries follow theirs in
                // childObjects.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterSetup.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Widens the OID to long and calls the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true at the first match among this object, the Line, the comments and the
        /// external links, then asks the custom hook; the Line is only checked if it is already
        /// cached, since this method does not resolve it from the coupler.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return true;

                if (_fieldLine != null)
                {
                    if (_fieldLine.OID_Long == nOid)
                        return true;

                    // Objects further down the Line's hierarchy also count as referenced, so a
                    // match anywhere below the Line returns true.
                    if (((InternalIObject)_fieldLine).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                        return true;

                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                        return true;

                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterSetup.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
