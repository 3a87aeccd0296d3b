/*
 * Client-side proxy for one printer cleaning profile that lives on a remote service. Constructors
 * and Load create or fetch the server record and hand it to LoadData. LoadData copies the scalar
 * fields, builds or merges the Comments and ExternalLinks collection proxies, and binds the four
 * composite parts. Property setters and collection handlers push local edits to the service, each
 * inside a transaction scope, and record old values for rollback and Undo; service notifications
 * come back in through the Process*Notification methods. Most service calls share one retry loop,
 * run under the instance lock and bounded by the session's MaxNumberOfRetryAttempts.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Security;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Security.Principal;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using System.Linq;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    /// <summary>
    /// Serializable, so the proxy can be stored and restored; after a restore, OnDeserialization
    /// binds it to a session again. The editor attribute names a UI editor type by string and is
    /// passed on unchanged.
    /// </summary>
    [global::System.Serializable]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class PrinterCleaningProfile : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Runs once the serializer has rebuilt the object graph. The session is not read from
        /// serialized state; it is taken from Session.InitializingSessionForDeserialization. This
        /// step must come first, because the cache registration and later service calls all go
        /// through SessionInstance.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(System.Object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // The null check covers the case where no initializing session is set. Only resource
            // objects are registered, as static entries in the session's object cache under their
            // OID.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent links are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }
        /// <summary>
        /// Comment dictionary proxy from an int key to text. It stays null until the first
        /// LoadData, which creates it once; later loads merge into the same instance, so references
        /// callers already hold stay the same object.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Ordered list proxy of link objects. It is created by the first LoadData and synchronized
        /// on later loads. Order matters because removals, swaps and moves are sent to the service
        /// as positions.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// The four composite parts each follow the same rule in LoadData: they are reloaded in
        /// place when OID and type match, replaced otherwise, and set to null when the server data
        /// has none. Create, delete and update notifications also write these fields.
        /// </summary>
        private PrinterCleaningProfileBlue _fieldBlue;
        private PrinterCleaningProfileCyclone _fieldCyclone;
        private PrinterCleaningProfileCycloneDuo _fieldCycloneDuo;
        private PrinterCleaningProfileTQ _fieldTQ;
        /// <summary>
        /// Starts as an empty string so the setter's Equals check has an object to call on before
        /// the first load; LoadData overwrites it with the server value.
        /// </summary>
        private System.String _fieldLastUpdateInDoraVersion = "";
        /// <summary>
        /// Local copy of the clean rate. The setter changes it only after the service call
        /// succeeds, and Undo swaps it with the stored rollback value.
        /// </summary>
        private System.Int32 _fieldNominalCleanRate;
        /// <summary>
        /// Creates a new server object in the session's temporary folder for this object type.
        /// base() receives no session, so SessionInstance here is whatever the base class provides;
        /// the Obsolete message limits this form to a single adapter connection.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleaningProfile(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterCleaningProfile() : base()
        {
            // The logging context tags every log entry written inside the constructor with its
            // signature, including those written by the retry helper.
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfile()"))
            {
                // The transaction scope wraps the whole creation. Commit is reached only if the
                // retry loop ends without throwing; if an exception escapes, the scope is disposed
                // without Commit.
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    // Retry counter, passed by reference to ReliableChannelHelper, which may
                    // advance it. The loop ends either on the break after a successful load or
                    // when the counter reaches MaxNumberOfRetryAttempts. For example, with a limit
                    // of 3 and one step per failure, at most three attempts are made.
                    int retryCount = 0;
                    // Holding the instance lock for the whole loop keeps LoadData and the other
                    // locked members of this object from interleaving with the creation.
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session is marked not alive and is not initializing,
                                // the channel is probed instead of called. continue then re-tests
                                // the loop bound with whatever counter value the helper left.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // Resolves the temporary folder for PrinterCleaningProfile objects
                                // on the session. Its OID is passed to the service, and the data
                                // the service returns for the new object goes to LoadData.
                                Int64 tmp1 = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.PrinterCleaningProfile).OID_Long;
                                LoadData(GetChannel().CreateFromFolder_Long(tmp1));
                                // A successful call marks the session's service alive again, so
                                // later calls skip the probe branch.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                // Communication and socket errors are handed to the helper
                                // together with the counter; the loop then tries again. Only these
                                // two exception types are retried.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Any other exception is logged at error level and rethrown at
                                // once, with no further attempts; Commit below is then skipped.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Reached after a successful load, or after the counter hits the limit without
                    // an exception escaping the loop.
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Same flow as the parameterless constructor, but the object is created in the given
        /// folder instead of the temporary one. The folder's OID is read inside the try block, so a
        /// null folder raises a NullReferenceException that is logged and rethrown.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleaningProfileProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterCleaningProfile(Folder folder) : base()
        {
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfile(ProxyBiz.Folder folder)"))
            {
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // The caller's folder OID is used directly, so no temporary-folder
                                // lookup is made.
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile(ProxyBiz.Folder folder): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Creates the object in the temporary folder with an initial name and user text, so the
        /// service receives them in the creating call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleaningProfile(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterCleaningProfile(System.String strName, System.String strUserText) : base()
        {
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfile(string strName,string strUserText)"))
            {
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                Int64 tmp2 = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.PrinterCleaningProfile).OID_Long;
                                // Name and user text are passed to the service unchanged; this
                                // class does not check them before sending.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tmp2, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile(string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Variant that combines a caller-chosen folder with an initial name and user text.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleaningProfile(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterCleaningProfile(Folder folder, System.String strName, System.String strUserText) : base()
        {
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfile(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // Both strings go to the service together with the folder OID in
                                // one creating call.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Variant with folder and name only; it uses CreateFromFolderWithName_Long, so no user
        /// text is sent.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterCleaningProfile(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterCleaningProfile(Folder folder, System.String strName) : base()
        {
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfile(ProxyBiz.Folder folder,string strName)"))
            {
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile(ProxyBiz.Folder folder,string strName): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Session-aware form of the temporary-folder constructor. base(session) binds the instance
        /// to the passed session before SessionInstance is read, so every call below uses that
        /// session.
        /// </summary>
        public PrinterCleaningProfile(ProxyArch.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfile(ProxyArch.Session session)"))
            {
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // The temporary folder is looked up on the passed session, so it
                                // comes from that session and not from any other.
                                Int64 tmp3 = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.PrinterCleaningProfile).OID_Long;
                                LoadData(GetChannel().CreateFromFolder_Long(tmp3));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Session-aware creation in a given folder; the flow matches the session-less folder
        /// constructor.
        /// </summary>
        public PrinterCleaningProfile(Folder folder, ProxyArch.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfile(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Session-aware creation in the temporary folder with an initial name and user text.
        /// </summary>
        public PrinterCleaningProfile(System.String strName, System.String strUserText, ProxyArch.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfile(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                Int64 tmp4 = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.PrinterCleaningProfile).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tmp4, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile(string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Session-aware creation in a given folder with an initial name and user text.
        /// </summary>
        public PrinterCleaningProfile(Folder folder, System.String strName, System.String strUserText, ProxyArch.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfile(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Session-aware creation in a given folder with an initial name only.
        /// </summary>
        public PrinterCleaningProfile(Folder folder, System.String strName, ProxyArch.Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterCleaningProfile(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
        }
        /// <summary>
        /// Wraps an existing server object by OID. Load uses the same retry loop but, unlike the
        /// creating constructors, opens no transaction scope.
        /// </summary>
        internal PrinterCleaningProfile(System.Int64 nOid, ProxyArch.Session session) : base(session)
        {
            Load(nOid);
        }
        /// <summary>
        /// Wraps an existing server object identified by its path string.
        /// </summary>
        internal PrinterCleaningProfile(string strPath, ProxyArch.Session session) : base(session)
        {
            Load(strPath);
        }
        /// <summary>
        /// Builds a proxy from data that was already fetched, for example by LoadObjects, so no
        /// service call is made here.
        /// </summary>
        internal PrinterCleaningProfile(Contracts.Data.Business.Objects.PrinterCleaningProfile data, ProxyArch.Session session) : base(session)
        {
            LoadData(data);
        }
        /// <summary>
        /// Accepts the base data type and casts it. An object of another concrete type throws
        /// InvalidCastException; a null passes the cast but fails in LoadData when its OID is
        /// logged.
        /// </summary>
        internal PrinterCleaningProfile(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Session session) : base(session)
        {
            LoadData((Contracts.Data.Business.Objects.PrinterCleaningProfile)data);
        }
        /// <summary>
        /// Batch-loads proxies for several OIDs: instances already in the cache are reused, and
        /// only the rest are fetched in one LoadMultiple call. Example: ids [5, 7, 9] with 7 cached
        /// gives a result holding 7, shrinks the list to [5, 9], and fetches those two.
        /// </summary>
        internal static Dictionary<Int64, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<Int64> idsOfObjects, ProxyArch.Session session)
        {
            Dictionary<Int64, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> result = new Dictionary<Int64, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            Dictionary<Int64, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile> dictSessionChange = null;
            int retryCount = 0;
            foreach (long id in idsOfObjects)
            {
                // The `as` cast yields null both when the OID is not cached and when the cached
                // object has another type, so such ids are fetched from the service.
                PrinterCleaningProfile objectInstance = session.ObjectCache.GetServerObject(id) as PrinterCleaningProfile;
                if (objectInstance != null)
                {
                    // A cached id listed twice would be added twice, and Dictionary.Add throws on
                    // the second one.
                    result.Add(id, objectInstance);
                }
            }
            // Cached ids are removed from the caller's own list, so the list passed in is changed
            // by this call. Remove drops only the first occurrence of each id.
            foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> pair in result)
            {
                idsOfObjects.Remove(pair.Key);
            }
            // When every id was cached, the method returns without contacting the service.
            if (idsOfObjects.Count == 0) { return result; }
            // Same retry pattern as the instance methods, but with no lock, because the method is
            // static and works only on the passed session.
            while (retryCount < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!session.IsServiceAlive) && (!session.IsInitializing))
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref retryCount);
                        continue;
                    }
                    // LoadMultiple returns a map from OID to server data for the ids still in the
                    // list.
                    dictSessionChange = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterCleaningProfile>("IPrinterCleaningProfile", session).LoadMultiple(idsOfObjects);
                    session.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, session);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, session);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }
            // Stays null if the retry limit ends the loop without a result; then only the cached
            // objects are returned.
            if (dictSessionChange != null)
            {
                foreach (KeyValuePair<Int64, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterCleaningProfile> entry in dictSessionChange)
                {
                    // Null data entries are skipped, so the result can hold fewer keys than were
                    // requested.
                    if (entry.Value != null)
                    {
                        // Each new proxy loads from the fetched data and, through LoadData,
                        // registers itself in the session cache.
                        PrinterCleaningProfile newItem = new PrinterCleaningProfile(entry.Value, session);
                        result.Add(entry.Key, newItem);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Fetches one object by OID with the shared retry loop under the instance lock, passing
        /// LoadNi_Long's result straight to LoadData. It opens no transaction scope.
        /// </summary>
        private void Load(System.Int64 nOid)
        {
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.Load(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Same as the OID overload, but the service resolves the object from a path string.
        /// </summary>
        private void Load(string strPath)
        {
            int retryCount = 0;
            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            continue;
                        }
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Entry point for base-class code: data of another type is ignored silently rather than
        /// raising an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.PrinterCleaningProfile oDataInstance = data as Contracts.Data.Business.Objects.PrinterCleaningProfile;
            if (oDataInstance != null)
            {
                LoadData(oDataInstance);
            }
        }
        /// <summary>
        /// Copies server data into this proxy and registers it in the session cache. The first call
        /// builds the collection proxies; later calls, from Reload, batch loads or constructors,
        /// merge into the existing ones and reuse matching composite instances, so references
        /// callers already hold stay valid.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.PrinterCleaningProfile data)
        {
            lock (LockObject)
            {
                // The OID is read for logging before any check, so a null data argument fails
                // here.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading PrinterCleaningProfile with OID: {0}", data.OID_Long);
                // Resource objects load only once: after the first completed load, further data is
                // ignored.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // Cleared during the load and set back only at the end, so an exception part-way
                // through leaves IsLoaded false.
                IsLoaded = false;
                // A negative OID found in the session's MapOids is replaced by its mapped value
                // before use. Example: data OID -3 with MapOids[-3] = 1042 gives this proxy OID
                // 1042. The data object itself is changed as well.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // SetOid must come before the cache registration below, which keys on OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                _fieldLastUpdateInDoraVersion = data.LastUpdateInDoraVersion;
                _fieldNominalCleanRate = data.NominalCleanRate;
                // First load: the dictionary proxy does not exist yet, so it is created and filled
                // directly.
                if (_fieldComments == null)
                {
                    // This single-entry list is passed unchanged to the proxy constructor.
                    List<bool> isKeyList = new List<bool>
                    {
                        false
                    };
                    // Resource objects get a proxy with no association id and no change handlers,
                    // so this class forwards none of their local edits to the service.
                    if (IsResourceObject)
                    {
                        _fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, isKeyList);
                    }
                    else
                    {
                        // Non-resource objects tie the proxy to the Comments association and hook
                        // the three handlers below, which send each add, remove and clear to the
                        // service.
                        _fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfile_m_spComments, false, isKeyList);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }
                    // Each record maps a comment key to a pair of database OID and text, and
                    // AddInternal stores all three. Null record data leaves the new dictionary
                    // empty.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> col in data.Comments_CR_Long)
                        {
                            int keyComments = col.Key;
                            string valueComments = col.Value.Value;
                            long oid_DBComments = col.Value.Key;
                            _fieldComments.AddInternal(keyComments, valueComments, oid_DBComments);
                        }
                    }
                }
                else
                {
                    // Later loads merge: entries are replaced only where the server record
                    // differs, and keys the helper flags are removed afterwards.
                    if (data.Comments_CR_Long != null)
                    {
                        // Keys returned here are dropped after the loop. A key replaced in the
                        // loop is taken off this list so it is not removed a second time.
                        List<int> keysToRemove = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> col in data.Comments_CR_Long)
                        {
                            int keyComments = col.Key;
                            string valueComments = col.Value.Value;
                            long oid_DBComments = col.Value.Key;
                            // An entry is replaced only when this key is not already paired with
                            // this database OID. Example: the proxy holds key 1 with OID 10 and
                            // the data has key 1 with OID 11, so the old entry is removed and the
                            // new one is added with OID 11.
                            if (!_fieldComments.ContainsCollectionRecord(keyComments, oid_DBComments))
                            {
                                if (_fieldComments.ContainsKey(keyComments))
                                {
                                    _fieldComments.RemoveInternal(keyComments);
                                    keysToRemove.Remove(keyComments);
                                }
                                _fieldComments.AddInternal(keyComments, valueComments, oid_DBComments);
                            }
                        }
                        // Whatever is left on the list is removed last.
                        foreach (int key in keysToRemove)
                        {
                            _fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // When the data has no comment records, the local dictionary is cleared.
                        _fieldComments.ClearInternal();
                    }
                }
                // First load of links: the list proxy is created, then filled in server order.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        // As with Comments, resource objects get a list proxy with no association
                        // id and no handlers.
                        _fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Non-resource objects hook five handlers, so adds, removes, clears, swaps
                        // and moves are each sent to the service.
                        _fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfile_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink value in data.ExternalLinks)
                        {
                            // Each link proxy is found or created for this session and the
                            // ExternalLinks association, then added in the order the server lists
                            // them.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink _internalValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, value, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfile_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(_internalValue, -1);
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // Maps positions in the new data to link proxies that already exist, so those
                    // are reloaded in place instead of being recreated. Example: three links in
                    // the data and a map holding positions 0 and 2 reloads those two and obtains a
                    // proxy for position 1.
                    Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> existingObjectsAndIndexes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                    // Holds the complete new sequence, in data order, before it is applied.
                    List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> dataToLoad = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(data.ExternalLinks.Count);
                    int index = 0;
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink value in data.ExternalLinks)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink _internalValue = null;
                        // The map keys are long; the int index widens implicitly for the lookup.
                        if (existingObjectsAndIndexes.ContainsKey(index))
                        {
                            _internalValue = existingObjectsAndIndexes[index];
                            _internalValue.LoadData(value);
                        }
                        else
                        {
                            _internalValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, value, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfile_m_spExternalLinks, false);
                        }
                        dataToLoad.Add(_internalValue);
                        index++;
                    }
                    // The full ordered list is handed to the proxy in a single SyncInternal call
                    // rather than item by item.
                    _fieldExternalLinks.SyncInternal(dataToLoad);
                }
                else
                {
                    // When the data has no link list, the local list is cleared.
                    _fieldExternalLinks.ClearInternal();
                }
                // An existing Blue part is reloaded in place only if both its OID and its object
                // type match the data; otherwise a proxy is found or created for the new part.
                // Example: current OID 20 and data OID 21 give a different instance.
                if (data.Blue != null)
                {
                    if ((_fieldBlue != null) && (_fieldBlue.OID_Long == data.Blue.OID_Long) && (_fieldBlue.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.Blue.ObjectType_Int))
                    {
                        _fieldBlue.LoadData(data.Blue);
                    }
                    else
                    {
                        _fieldBlue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterCleaningProfileBlue, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileBlue>(SessionInstance, data.Blue, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfile_m_spBlue, false);
                    }
                }
                else
                {
                    // No Blue part in the data drops the local reference.
                    _fieldBlue = null;
                }
                // Same match-or-replace rule as Blue, under the Cyclone association.
                if (data.Cyclone != null)
                {
                    if ((_fieldCyclone != null) && (_fieldCyclone.OID_Long == data.Cyclone.OID_Long) && (_fieldCyclone.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.Cyclone.ObjectType_Int))
                    {
                        _fieldCyclone.LoadData(data.Cyclone);
                    }
                    else
                    {
                        _fieldCyclone = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterCleaningProfileCyclone, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileCyclone>(SessionInstance, data.Cyclone, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfile_m_spCyclone, false);
                    }
                }
                else
                {
                    _fieldCyclone = null;
                }
                // Same rule again, under the CycloneDuo association.
                if (data.CycloneDuo != null)
                {
                    if ((_fieldCycloneDuo != null) && (_fieldCycloneDuo.OID_Long == data.CycloneDuo.OID_Long) && (_fieldCycloneDuo.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.CycloneDuo.ObjectType_Int))
                    {
                        _fieldCycloneDuo.LoadData(data.CycloneDuo);
                    }
                    else
                    {
                        _fieldCycloneDuo = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterCleaningProfileCycloneDuo, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileCycloneDuo>(SessionInstance, data.CycloneDuo, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfile_m_spCycloneDuo, false);
                    }
                }
                else
                {
                    _fieldCycloneDuo = null;
                }
                // Same rule again, under the TQ association; a missing part sets the field to
                // null.
                if (data.TQ != null)
                {
                    if ((_fieldTQ != null) && (_fieldTQ.OID_Long == data.TQ.OID_Long) && (_fieldTQ.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.TQ.ObjectType_Int))
                    {
                        _fieldTQ.LoadData(data.TQ);
                    }
                    else
                    {
                        _fieldTQ = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PrinterCleaningProfileTQ, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileTQ>(SessionInstance, data.TQ, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfile_m_spTQ, false);
                    }
                }
                else
                {
                    _fieldTQ = null;
                }
                // The object type is set only after all parts are loaded; the OnLoadDataComplete
                // hook then receives the raw data.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PrinterCleaningProfile);
                OnLoadDataComplete(data);
                // Set last, matching the reset near the start of the load.
                IsLoaded = true;
            }
        }
        /// <summary>
        /// Reload variant with no retry loop and no alive check: any failure, communication errors
        /// included, is logged and rethrown at once.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    // Refetches by the current OID under the instance lock, then merges the result
                    // through LoadData.
                    Contracts.Data.Business.Objects.PrinterCleaningProfile data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.ReloadInitialize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Refetches the current OID with the shared retry loop and merges through LoadData, so
        /// existing collection and part proxies are kept where they still match. It opens no
        /// transaction scope.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            Contracts.Data.Business.Objects.PrinterCleaningProfile data = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Called by the Comments proxy when an entry is added. It sends the key and text to the
        /// service and returns to the proxy the OID the service reports for the new record.
        /// </summary>
        private System.Int64 OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                System.Int64 newObjectOid = -1;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // args.Key and args.Value are cast to int and string, and other types
                        // throw InvalidCastException. There is no retry loop: a communication
                        // error propagates to the caller of the collection operation and skips
                        // Commit.
                        newObjectOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }
                    scope.Commit();
                }
                return newObjectOid;
            }
        }
        /// <summary>
        /// Sends the removed key to the service. The returned value stays -1, since no new record
        /// is created.
        /// </summary>
        private System.Int64 OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                System.Int64 newObjectOid = -1;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }
                    scope.Commit();
                }
                return newObjectOid;
            }
        }
        /// <summary>
        /// Clears all comments for this object on the service. It returns -1 like the removing
        /// handler.
        /// </summary>
        private System.Int64 OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                System.Int64 newObjectOid = -1;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return newObjectOid;
            }
        }
        /// <summary>
        /// Called when a link is added. ValidateObjectSessionInstances runs on the item first,
        /// outside the lock; if it throws, nothing is sent. Only the link's OID is sent, and -1 is
        /// returned.
        /// </summary>
        private System.Int64 OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                System.Int64 newObjectOid = -1;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)args.Item).OID_Long);
                    }
                    scope.Commit();
                }
                return newObjectOid;
            }
        }
        /// <summary>
        /// The service removes links by position, taken from ExternalLinks.IndexOf for the item at
        /// the moment the handler runs.
        /// </summary>
        private System.Int64 OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                System.Int64 newObjectOid = -1;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)args.Item));
                    }
                    scope.Commit();
                }
                return newObjectOid;
            }
        }
        /// <summary>
        /// Clears every link for this object on the service within one transaction.
        /// </summary>
        private System.Int64 OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                System.Int64 newObjectOid = -1;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return newObjectOid;
            }
        }
        /// <summary>
        /// Value1 and Value2 from the event arguments are passed unchanged as the two positions of
        /// the swap call.
        /// </summary>
        private System.Int64 OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                System.Int64 newObjectOid = -1;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return newObjectOid;
            }
        }
        /// <summary>
        /// Value1 and Value2 are passed unchanged to the move call; the order of arguments follows
        /// the event arguments.
        /// </summary>
        private System.Int64 OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                System.Int64 newObjectOid = -1;
                using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return newObjectOid;
            }
        }
        /// <summary>
        /// Read-only: callers change comments through the proxy, whose handlers forward each
        /// change. Before the first LoadData the property returns null.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments"), System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> Comments
        {
            get
            {
                return _fieldComments;
            }
        }
        /// <summary>
        /// Read-only list of link objects. Changes go through the proxy's own methods, and its
        /// handlers send them to the service. It is null before the first LoadData.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents."), System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                return _fieldExternalLinks;
            }
        }
        /// <summary>
        /// The attributes declare a range value and an empty default for tooling; the setter itself
        /// checks neither.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(255), System.ComponentModel.DefaultValue(""), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(""), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.String LastUpdateInDoraVersion
        {
            get
            {
                return _fieldLastUpdateInDoraVersion;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string LastUpdateInDoraVersion"))
                {
                    // Setting the same value makes no service call and creates no rollback entry.
                    if (_fieldLastUpdateInDoraVersion.Equals(value))
                    {
                        return;
                    }
                    using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Order matters. The service is updated first, and only if
                                    // that call returns are the old value registered with
                                    // RollbackManager and the field overwritten, so a failed call
                                    // leaves both untouched.
                                    GetChannel().set_LastUpdateInDoraVersion_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldLastUpdateInDoraVersion, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleaningProfile_LastUpdateInDoraVersion, this);
                                    _fieldLastUpdateInDoraVersion = value;
                                    // Marks the service alive after the successful write, as the
                                    // other retry loops do.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile:string LastUpdateInDoraVersion: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Commits the transaction only once the loop has ended without an
                        // exception.
                        scope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Read-only; it changes only through LoadData and notifications, and can be null.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(""), System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileBlue Blue
        {
            get
            {
                return _fieldBlue;
            }
        }
        /// <summary>
        /// Read-only; it changes only through LoadData and notifications, and can be null.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(""), System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileCyclone Cyclone
        {
            get
            {
                return _fieldCyclone;
            }
        }
        /// <summary>
        /// Read-only; it changes only through LoadData and notifications, and can be null.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(""), System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileCycloneDuo CycloneDuo
        {
            get
            {
                return _fieldCycloneDuo;
            }
        }
        /// <summary>
        /// Read-only; it changes only through LoadData and notifications, and can be null.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(""), System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileTQ TQ
        {
            get
            {
                return _fieldTQ;
            }
        }
        /// <summary>
        /// The range 0 to 200 and the default 0 are declared on the attributes only. The setter
        /// sends any int to the service unchanged; for example, 250 is sent as is.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 200), System.ComponentModel.DefaultValue(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(""), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Int32 NominalCleanRate
        {
            get
            {
                return _fieldNominalCleanRate;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int NominalCleanRate"))
                {
                    // An unchanged value skips the service call and the rollback entry.
                    if (_fieldNominalCleanRate.Equals(value))
                    {
                        return;
                    }
                    using (var scope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                    {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Same order as the other setter: service first, then rollback
                                    // entry, then the local field.
                                    GetChannel().set_NominalCleanRate_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldNominalCleanRate, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleaningProfile_NominalCleanRate, this);
                                    _fieldNominalCleanRate = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile:int NominalCleanRate: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Looks up the service channel by name and by this instance's session on every call
        /// instead of keeping it in a field.
        /// </summary>
        Contracts.Service.Business.Objects.IPrinterCleaningProfile GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IPrinterCleaningProfile>("IPrinterCleaningProfile", SessionInstance);
        }
        /// <summary>
        /// Exposes the same channel through the IProxy interface, typed as object.
        /// </summary>
        System.Object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        /// <summary>
        /// Routes a server notification that a sub-object was created, based on its association id.
        /// Collection notifications go to the matching proxy. A composite part is created only when
        /// its field is null or its OID is 0; otherwise the notification is ignored.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfile_m_spComments:
                {
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfile_m_spExternalLinks:
                {
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfile_m_spBlue:
                {
                    if ((_fieldBlue == null) || (_fieldBlue.OID_Long == 0))
                    {
                        _fieldBlue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileBlue>(SessionInstance, notificationCreate, this);
                        // return and break have the same effect here, because nothing follows the
                        // switch.
                        return;
                    }
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfile_m_spCyclone:
                {
                    if ((_fieldCyclone == null) || (_fieldCyclone.OID_Long == 0))
                    {
                        _fieldCyclone = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileCyclone>(SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfile_m_spCycloneDuo:
                {
                    if ((_fieldCycloneDuo == null) || (_fieldCycloneDuo.OID_Long == 0))
                    {
                        _fieldCycloneDuo = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileCycloneDuo>(SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterCleaningProfile_m_spTQ:
                {
                    if ((_fieldTQ == null) || (_fieldTQ.OID_Long == 0))
                    {
                        _fieldTQ = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileTQ>(SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                }
                // Association ids not handled here go to the custom hook.
                default:
                {
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
                }
            }
        }
        /// <summary>
        /// Finds which child the deleted OID belongs to, in the order Comments, ExternalLinks,
        /// Blue, Cyclone, CycloneDuo, TQ. The first match handles it and returns true; unmatched
        /// OIDs go to the custom hook.
        /// </summary>
        internal override System.Boolean ProcessDeleteSubObjectNotification(System.Int64 nDeleteSubObjectOid)
        {
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) { return true; }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) { return true; }
            if ((_fieldBlue != null) && (_fieldBlue.OID_Long == nDeleteSubObjectOid))
            {
                // When a named server parent is set, the part is removed from that parent's
                // sub-objects before the reference is dropped.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldBlue);
                }
                _fieldBlue = null;
                return true;
            }
            if ((_fieldCyclone != null) && (_fieldCyclone.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldCyclone);
                }
                _fieldCyclone = null;
                return true;
            }
            if ((_fieldCycloneDuo != null) && (_fieldCycloneDuo.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldCycloneDuo);
                }
                _fieldCycloneDuo = null;
                return true;
            }
            if ((_fieldTQ != null) && (_fieldTQ.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldTQ);
                }
                _fieldTQ = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Each packet carries one property id, its new value and a version. SetVersionAndUpdate
        /// writes the field by reference together with the version. NewValue is cast to the field's
        /// type, so a mismatched value type throws InvalidCastException, and a null clean rate
        /// throws when it is unboxed.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket np in notificationUpdate.Packets)
            {
                Int32 version = np.Version;
                PropertyId pid = (PropertyId)np.PropertyId_Int;
                switch (pid)
                {
                    case PropertyId.PrinterCleaningProfile_Blue:
                    {
                        SetVersionAndUpdate(PropertyId.PrinterCleaningProfile_Blue, version, ref _fieldBlue, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileBlue)np.NewValue);
                        break;
                    }
                    case PropertyId.PrinterCleaningProfile_Cyclone:
                    {
                        SetVersionAndUpdate(PropertyId.PrinterCleaningProfile_Cyclone, version, ref _fieldCyclone, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileCyclone)np.NewValue);
                        break;
                    }
                    case PropertyId.PrinterCleaningProfile_CycloneDuo:
                    {
                        SetVersionAndUpdate(PropertyId.PrinterCleaningProfile_CycloneDuo, version, ref _fieldCycloneDuo, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileCycloneDuo)np.NewValue);
                        break;
                    }
                    case PropertyId.PrinterCleaningProfile_TQ:
                    {
                        SetVersionAndUpdate(PropertyId.PrinterCleaningProfile_TQ, version, ref _fieldTQ, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfileTQ)np.NewValue);
                        break;
                    }
                    case PropertyId.PrinterCleaningProfile_LastUpdateInDoraVersion:
                    {
                        SetVersionAndUpdate(PropertyId.PrinterCleaningProfile_LastUpdateInDoraVersion, version, ref _fieldLastUpdateInDoraVersion, (System.String)np.NewValue);
                        break;
                    }
                    case PropertyId.PrinterCleaningProfile_NominalCleanRate:
                    {
                        SetVersionAndUpdate(PropertyId.PrinterCleaningProfile_NominalCleanRate, version, ref _fieldNominalCleanRate, (System.Int32)np.NewValue);
                        break;
                    }
                    // Property ids not listed are passed to the custom hook one packet at a time.
                    default:
                    {
                        OnCustomProcessUpdateNotification(np);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Obsolete int overload: the OID is widened to long and forwarded.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int32 nOid)
        {
            return FindObject((Int64)nOid);
        }
        /// <summary>
        /// Public wrapper: it logs the start only when debug logging is enabled, delegates to
        /// InternalFindObject, and logs the outcome in finally on every path, including when an
        /// exception is rethrown.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int64 nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);
            }
            try
            {
                returnValue = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, this);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
                }
            }
            return returnValue;
        }
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Same wrapper pattern as FindObject, for the recursive search through all children.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);
                }
                try
                {
                    returnValue = InternalFindObjectDeep(nOid);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (returnValue != null)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, this);
                    }
                    else
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
                    }
                }
                return returnValue;
            }
        }
        /// <summary>
        /// A null dictionary is rejected before anything is logged. The final log reports the
        /// dictionary's total count, which includes any entries the caller had already put in it.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
                }
            }
        }
        /// <summary>
        /// Null-checks the list, delegates to the internal walk, and logs and rethrows any failure.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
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
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Same wrapper pattern as FindObject, delegating to InternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
            }
            try
            {
                returnValue = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, this);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
                }
            }
            return returnValue;
        }
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Logs the result in finally; if the internal call throws, the logged value is the initial
        /// false.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                Boolean returnValue = false;
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
                }
                try
                {
                    returnValue = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, this);
                }
                return returnValue;
            }
        }
        /// <summary>
        /// Swaps the field with the stored value and writes the replaced value back into the undo
        /// record, so running the same operation again reverses the undo. Example: field 50 and
        /// stored 30 give field 30 and record 50. Only the local field changes, and only
        /// operation[0] is read.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId pid = undoProperty.Id;
            object value = undoProperty.Value;
            switch (pid)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleaningProfile_NominalCleanRate:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldNominalCleanRate + "] Orig Value = [" + value + "].", "Undo");
                    System.Int32 tmpNominalCleanRate = _fieldNominalCleanRate;
                    _fieldNominalCleanRate = (System.Int32)value;
                    value = tmpNominalCleanRate;
                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterCleaningProfile_LastUpdateInDoraVersion:
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldLastUpdateInDoraVersion + "] Orig Value = [" + value + "].", "Undo");
                    System.String tmpLastUpdateInDoraVersion = _fieldLastUpdateInDoraVersion;
                    _fieldLastUpdateInDoraVersion = (System.String)value;
                    value = tmpLastUpdateInDoraVersion;
                    break;
                }
                // For other property ids, the hook returns the value to store back into the
                // record.
                default:
                {
                    value = OnCustomUndo(pid, value);
                    break;
                }
            }
            undoProperty.Value = value;
        }
        /// <summary>
        /// Obsolete int overload that widens the OID to long.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }
        /// <summary>
        /// Matches this object's own OID first, then falls back to the base InternalFindSubObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Deep search in a fixed order: self, Comments, ExternalLinks, Blue, Cyclone, CycloneDuo,
        /// TQ. For each child, its own OID is compared first and then its subtree is searched; the
        /// first hit wins.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmpReturn = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    tmpReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (tmpReturn != null)
                    {
                        return tmpReturn;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    tmpReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (tmpReturn != null)
                    {
                        return tmpReturn;
                    }
                }
                if (_fieldBlue != null)
                {
                    if (_fieldBlue.OID_Long == nOid)
                    {
                        return _fieldBlue;
                    }
                    tmpReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBlue).InternalFindObjectDeep(nOid);
                    if (tmpReturn != null)
                    {
                        return tmpReturn;
                    }
                }
                if (_fieldCyclone != null)
                {
                    if (_fieldCyclone.OID_Long == nOid)
                    {
                        return _fieldCyclone;
                    }
                    tmpReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCyclone).InternalFindObjectDeep(nOid);
                    if (tmpReturn != null)
                    {
                        return tmpReturn;
                    }
                }
                if (_fieldCycloneDuo != null)
                {
                    if (_fieldCycloneDuo.OID_Long == nOid)
                    {
                        return _fieldCycloneDuo;
                    }
                    tmpReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCycloneDuo).InternalFindObjectDeep(nOid);
                    if (tmpReturn != null)
                    {
                        return tmpReturn;
                    }
                }
                if (_fieldTQ != null)
                {
                    if (_fieldTQ.OID_Long == nOid)
                    {
                        return _fieldTQ;
                    }
                    tmpReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldTQ).InternalFindObjectDeep(nOid);
                    if (tmpReturn != null)
                    {
                        return tmpReturn;
                    }
                }
                // When no child matches, the custom hook decides, and its result, possibly null,
                // is returned.
                tmpReturn = OnInternalFindObjectDeep(nOid);
                return tmpReturn;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Unlike the deep search, the children's own OIDs are not compared here; each child
        /// answers through its own InternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmpReturn = null;
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                if (_fieldComments != null)
                {
                    tmpReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (tmpReturn != null)
                    {
                        return tmpReturn;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    tmpReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (tmpReturn != null)
                    {
                        return tmpReturn;
                    }
                }
                if (_fieldBlue != null)
                {
                    tmpReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBlue).InternalFindServerObject(nServerObjectId);
                    if (tmpReturn != null)
                    {
                        return tmpReturn;
                    }
                }
                if (_fieldCyclone != null)
                {
                    tmpReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCyclone).InternalFindServerObject(nServerObjectId);
                    if (tmpReturn != null)
                    {
                        return tmpReturn;
                    }
                }
                if (_fieldCycloneDuo != null)
                {
                    tmpReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCycloneDuo).InternalFindServerObject(nServerObjectId);
                    if (tmpReturn != null)
                    {
                        return tmpReturn;
                    }
                }
                if (_fieldTQ != null)
                {
                    tmpReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldTQ).InternalFindServerObject(nServerObjectId);
                    if (tmpReturn != null)
                    {
                        return tmpReturn;
                    }
                }
                tmpReturn = OnInternalFindServerObject(nServerObjectId);
                return tmpReturn;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// The level is raised once before any child is visited, so all direct children see the
        /// same value. Example: a call with level 2 passes 3 to every child and to the hook.
        /// Resource children are skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                if ((_fieldComments != null) && (_fieldComments.IsResourceObject == false))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldExternalLinks != null) && (_fieldExternalLinks.IsResourceObject == false))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldBlue != null) && (_fieldBlue.IsResourceObject == false))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBlue).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldCyclone != null) && (_fieldCyclone.IsResourceObject == false))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCyclone).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldCycloneDuo != null) && (_fieldCycloneDuo.IsResourceObject == false))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCycloneDuo).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldTQ != null) && (_fieldTQ.IsResourceObject == false))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldTQ).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Collects sub-objects, skipping children that are resource objects or named objects, then
        /// lets the hook add more.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                if ((_fieldComments != null) && (_fieldComments.IsResourceObject == false) && (_fieldComments.IsNamedObject == false))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldExternalLinks != null) && (_fieldExternalLinks.IsResourceObject == false) && (_fieldExternalLinks.IsNamedObject == false))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldBlue != null) && (_fieldBlue.IsResourceObject == false) && (_fieldBlue.IsNamedObject == false))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBlue).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldCyclone != null) && (_fieldCyclone.IsResourceObject == false) && (_fieldCyclone.IsNamedObject == false))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCyclone).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldCycloneDuo != null) && (_fieldCycloneDuo.IsResourceObject == false) && (_fieldCycloneDuo.IsNamedObject == false))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCycloneDuo).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldTQ != null) && (_fieldTQ.IsResourceObject == false) && (_fieldTQ.IsNamedObject == false))
                {
                    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldTQ).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// True if the OID is this object's own, or matches any child's OID or anything in a
        /// child's hierarchy, checked in the same order as the deep search.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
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
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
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
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldBlue != null)
                {
                    if (_fieldBlue.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBlue).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldCyclone != null)
                {
                    if (_fieldCyclone.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCyclone).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldCycloneDuo != null)
                {
                    if (_fieldCycloneDuo.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldCycloneDuo).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldTQ != null)
                {
                    if (_fieldTQ.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldTQ).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // When nothing matches, the custom hook gives the final answer.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterCleaningProfile.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}
