/*
 * Acts as the client-side proxy for one fiducial-type object held by a remote service, reached
 * through the IFiducialType channel that GetChannel resolves from the session. The public
 * constructors ask the service to create a new object in a folder and the internal constructors
 * and loaders fetch an existing one; both routes end in LoadData, which copies the returned data
 * into local fields and the Comments and ExternalLinks proxy collections. Property setters, the
 * camera-blob methods and the collection event handlers send one change at a time to the service
 * inside a TransactionScope, under LockObject, with a retry loop driven by the session's
 * IsServiceAlive flag and retry limit. Setters record the old value with RollbackManager so
 * IUndo.Undo can swap it back, notifications from the service update the same fields, and the find
 * and hierarchy methods walk the DIPF, the comments and the external links in that fixed order.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Rules;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.States;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.Security;
    using System.ServiceModel;

    /// <summary>
    /// Class which represents a fiducial type.
    /// It holds the DIPF it is created from, its comments, its external links
    /// and whether limit checks should be suppressed.
    /// </summary>
    [Serializable()]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class FiducialType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Local copies of the object's state: LoadData fills them from service data, the setters
        /// overwrite them after a successful service call, and update notifications and IUndo.Undo
        /// change them without calling the service. The getters return these fields directly and
        /// never contact the service.
        /// </summary>
        ResourceIDs _fieldBaseTypeID;
        FiducialDIPF _fieldFiducialDIPF;
        DictionaryProxy<int, String> _fieldComments;
        Boolean _fieldSuppressLimitCheck;
        ListProxy<ExternalLink> _fieldExternalLinks;
        
        /// <summary>
        /// Gets and sets Comment, a user defined comment that helps identify this item
        /// </summary>
        public String Comment
        {
            // Reads the user text from the Identity, and the null-conditional operator makes the
            // result null while Identity is null rather than throwing.
            get
            {
                return Identity?.UserText;
            }
            // Writes straight into Identity.UserText, so unlike the other setters it opens no
            // transaction, makes no retry loop and records no rollback entry here; it has no null
            // guard and needs Identity to be set.
            set
            {

               Identity.UserText = value;

            }
        }
                /// <summary>
        /// Retrieves the camera types and their corresponding camera blob configured for this fiducial type.
        /// </summary>
        public Dictionary<KeyValuePair<CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob> GetCameraTypesAndBlobs()
        {
            // Builds a new dictionary on every call from a single service request; nothing is
            // cached, so two calls return two separate dictionaries.
            using (new Log4NetRuntimeContextScope("GetCameraTypesAndBlobs"))
            {
                var list = new Dictionary<KeyValuePair<CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType>, CameraBlob>();
                // Unlike the setters this call has no retry loop and no liveness check, so a
                // communication failure reaches the caller directly.
                lock (LockObject)
                {
                    //Get pair with CameraType as key and BlobVisionType as Value.
                    var pairs = GetChannel().GetCameraTypesAndBlobs_Int_Long(OID_Long);
                    // Each entry from the service pairs a camera-type OID and a blob vision type
                    // value as the key with camera-blob data as the value.
                    foreach (var pair in pairs)
                    {
                        // The camera type is looked up or created as a static object from its OID
                        // in this session, so the same camera type yields the same proxy across
                        // calls.
                        var cameratype = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(SessionInstance, pair.Key.Key);
                        // The raw vision-type value is cast to the proxy enum without a range
                        // check, so a value outside the enum's named members is kept as a number.
                        var typeGroup = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType)pair.Key.Value;
                        // The blob proxy is created with this fiducial type as its owner, tying it
                        // to this object rather than to the session at large.
                        var cameraBlob = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraBlob>(SessionInstance, pair.Value, this, false);
                        // An entry is left out of the result when either the camera type or the
                        // blob could not be resolved, so the result can hold fewer entries than
                        // the service returned.
                        if (cameratype != null && cameraBlob != null)
                        {
                            // Dictionary.Add throws ArgumentException when the same camera type
                            // and vision type pair comes back twice, since that pair is the key.
                            list.Add(new KeyValuePair<CameraType, BlobVisionType>(cameratype, typeGroup), cameraBlob);
                        }
                    }
                }
                return list;
            }
        }
        /// <summary>
        /// Called by PutCameraBlob only after its transaction commits, with the same three
        /// arguments the caller passed.
        /// </summary>
        private void OnPutCameraBlob_IntBusinessRuleCheck(CameraBlob pCameraBlob, CameraType pCameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nType)
        {
        }
        /// <summary>
        /// Called by RemoveCameraBlob only after its transaction commits, with the camera type and
        /// vision type the caller passed.
        /// </summary>
        private void OnRemoveCameraBlob_IntBusinessRuleCheck(CameraType pCameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nType)
        {
        }
        /// <summary>
        /// Runs after a changed MCNumber is committed; reloading the Identity brings the local
        /// identity in line with what the service holds after that change.
        /// </summary>
        private void OnBusinessRuleCheckSetMCNumber()
        {
            Identity.Reload();
        }
        #region Serializable_OnDeserialization
        /// <summary>
        /// Runs once the formatter has rebuilt the object graph, so the proxy must be bound to a
        /// session here, before anything else touches it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Deserialized objects get the session that is currently being set up for
            // deserialization, because no session reference survives serialization in this path.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Resource objects are also entered in the session cache as static objects under their
            // OID, so later lookups by OID find this instance instead of building another.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Parent links are restored last, after the session and cache entries exist.
            SetParentsAfterDeserialization();
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new fiducial type in the session's temporary folder for this object type; it
        /// calls the parameterless base constructor, so SessionInstance is whatever that base
        /// provides rather than a session passed in.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialType()
        {
            using (new Log4NetRuntimeContextScope("FiducialType()"))
            {
                // The transaction wraps the whole create-and-load, and Commit runs only after the
                // retry loop and the lock have been left.
                using (var ts = new TransactionScope(SessionInstance))
                {
                    // Counts attempts for this one operation; it is handed by reference to the
                    // helper methods so they can advance it.
                    int nNumberOfRetries = 0;
                    lock (LockObject)
                    {
                        // The loop ends either by break after a successful call or when the
                        // counter reaches the session's maximum; the catch-all clause rethrows, so
                        // only communication and socket errors lead to another pass.
                        while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is marked not alive and is not initializing,
                                // the helper checks the connection with the counter by reference
                                // and the loop starts over without calling the service.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }
                                // Without a folder argument, the session's temporary folder for
                                // fiducial types supplies the parent OID for the new object.
                                long oid = SessionInstance.GetTempFolder(ObjectServerType.FiducialType).OID_Long;
                                // The service creates the object and returns its data, which
                                // LoadData turns into local state, registers in the object cache
                                // and marks as loaded.
                                LoadData(GetChannel().CreateFromFolder_Long(oid));
                                // A successful round trip marks the service as alive so that later
                                // calls skip the liveness check.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                // Communication and socket failures go to the helper with the
                                // counter by reference, and the while condition decides whether
                                // another attempt is made.
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                            }
                            catch (Exception E)
                            {
                                // Any other exception is logged and rethrown as is, leaving the
                                // loop at once; the transaction is then disposed without Commit.
                                Logger.DoLog("FiducialType(): Got exception!", Logger.LogLevel.Error, E);
                                throw;
                            }
                        }
                    }
                    // Committing after the lock is released keeps the transaction step outside
                    // LockObject.
                    ts.Commit();
                }
            }
        }
        /// <summary>
        /// Same flow as the parameterless form, but the new object is created in the given folder;
        /// folder must not be null because its OID_Long is read inside the try block.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialType(Folder folder)
        {
            using (new Log4NetRuntimeContextScope("FiducialType(ProxyBiz.Folder folder)"))
            {
                using (var ts = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetries = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }
                                // A null folder would throw NullReferenceException here, which the
                                // catch-all logs and rethrows, so no retry happens.
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                            }
                            catch (Exception E)
                            {
                                Logger.DoLog("FiducialType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, E);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        /// <summary>
        /// Creates the object in the temporary folder with the given name and user text in one
        /// service call, rather than creating it first and setting those values afterwards.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialType(string strName, string strUserText)
        {
            using (new Log4NetRuntimeContextScope("FiducialType(string strName,string strUserText)"))
            {
                using (var ts = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetries = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }
                                long oid = SessionInstance.GetTempFolder(ObjectServerType.FiducialType).OID_Long;
                                // Name and user text go to the service unchanged; any check on
                                // them is made by the service.
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                            }
                            catch (Exception E)
                            {
                                Logger.DoLog("FiducialType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, E);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        /// <summary>
        /// Creates the object in the given folder with a name and user text, using the session from
        /// the parameterless base constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialType(Folder folder, string strName, string strUserText)
        {
            using (new Log4NetRuntimeContextScope("FiducialType(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (var ts = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetries = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                            }
                            catch (Exception E)
                            {
                                Logger.DoLog("FiducialType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, E);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        /// <summary>
        /// Creates the object in the given folder with a name only; no user text is sent.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialType(Folder folder, string strName)
        {
            using (new Log4NetRuntimeContextScope("FiducialType(ProxyBiz.Folder folder,string strName)"))
            {
                using (var ts = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetries = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }
                                // Uses the name-only create call, so the user text is whatever the
                                // service assigns.
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                            }
                            catch (Exception E)
                            {
                                Logger.DoLog("FiducialType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, E);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        /// <summary>
        /// Preferred form of the temporary-folder create: base(session) binds the proxy to the
        /// given session before SessionInstance is used for the transaction, the temporary folder
        /// and the channel.
        /// </summary>
        public FiducialType(Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("FiducialType(ProxyArch.Session session)"))
            {
                using (var ts = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetries = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }
                                // The temporary folder is looked up in the given session, so with
                                // several sessions each object is created in its own session's
                                // folder.
                                long oid = SessionInstance.GetTempFolder(ObjectServerType.FiducialType).OID_Long;
                                LoadData(GetChannel().CreateFromFolder_Long(oid));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                            }
                            catch (Exception E)
                            {
                                Logger.DoLog("FiducialType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, E);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        /// <summary>
        /// Creates the object in the given folder under the given session; the folder's OID is read
        /// on each attempt inside the loop.
        /// </summary>
        public FiducialType(Folder folder, Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("FiducialType(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (var ts = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetries = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                            }
                            catch (Exception E)
                            {
                                Logger.DoLog("FiducialType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, E);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Creates the object in the session's temporary folder with name and user text in one
        /// service call under the given session.
        /// </summary>
        public FiducialType(string strName, string strUserText, Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("FiducialType(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (var ts = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetries = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }
                                long oid = SessionInstance.GetTempFolder(ObjectServerType.FiducialType).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(oid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                            }
                            catch (Exception E)
                            {
                                Logger.DoLog("FiducialType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, E);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        /// <summary>
        /// Creates the object in the given folder with name and user text under the given session.
        /// </summary>
        public FiducialType(Folder folder, string strName, string strUserText, Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("FiducialType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (var ts = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetries = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                            }
                            catch (Exception E)
                            {
                                Logger.DoLog("FiducialType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, E);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        /// <summary>
        /// Creates the object in the given folder with a name only, under the given session.
        /// </summary>
        public FiducialType(Folder folder, string strName, Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("FiducialType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (var ts = new TransactionScope(SessionInstance))
                {
                    int nNumberOfRetries = 0;
                    lock (LockObject)
                    {
                        while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                    continue;
                                }
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                            }
                            catch (SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                            }
                            catch (Exception E)
                            {
                                Logger.DoLog("FiducialType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, E);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }

        #endregion
        #region Load methods
        /// <summary>
        /// Constructor that uses the specified indentifier (OID) to load the object from the SPI database.
        /// </summary>
        /// <param name="nOid">The object identifier (OID) that uniquely identifies the object in the SPI datebase</param>
        /// <param name="session">Session to associate this object with</param>
        internal FiducialType(long nOid, Session session) : base(session)
        {
            // Loads an existing object by OID through the retry loop; unlike the public
            // constructors no TransactionScope is opened.
            Load(nOid);
        }
        /// <summary>
        /// Loads an existing object by its path string through the same retry loop as the OID form.
        /// </summary>
        internal FiducialType(string strPath, Session session) : base(session)
        {
            Load(strPath);
        }
        /// <summary>
        /// Wraps data already fetched from the service without any further service call.
        /// </summary>
        internal FiducialType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType data, Session session) : base(session) { LoadData(data); }
        internal FiducialType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            // The explicit cast throws InvalidCastException when the data is not fiducial-type
            // data, so this constructor fails instead of building a partly loaded proxy.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType) data);
        }

        /// <summary>
        /// Method used to load objects by OIDs in bulk operation
        /// </summary>
        /// <param name="idsOfObjects">ids of the objects to be loaded</param>
        /// <param name="session"></param>
        /// <returns>Collection of objects keyed with its OID</returns>
        internal static Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // Fetches many objects at once: cached proxies are reused first, and only the OIDs not
            // found are sent to the service in one LoadMultiple call.
            var ret = new Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            Dictionary<Int64, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType> loaded = null;

            // Find objects in the lookup
            foreach (var idsOfObject in idsOfObjects)
            {
                // The cache lookup is by OID; an entry of another type gives null through the as
                // cast and counts as not found.
                var item = session.ObjectCache.GetServerObject(idsOfObject) as FiducialType;
                if (item != null)
                {
                    ret.Add(idsOfObject, item);
                }
            }

            // Remove all objects found from the find list
            foreach (var item in ret)
            {
                // The caller's list is changed in place: each OID found in the cache is removed
                // from it. For example ids [1, 2, 3] with 2 cached give ret {2} and leave the list
                // as [1, 3].
                idsOfObjects.Remove(item.Key);
            }

            // No need to continue if there are no remaining ids to find
            if (idsOfObjects.Count == 0)
            {
                return ret;
            }

            var nNumberOfRetries = 0;
            // This loop uses the session passed in, since a static method has no SessionInstance;
            // the channel is resolved the same way GetChannel does it.
            while (nNumberOfRetries < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)//prevent warm up deadlock
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref nNumberOfRetries);
                        continue;
                    }

                    // Once the retries run out without success, loaded stays null and the method
                    // returns only the cached objects.
                    loaded = SessionManager.GetChannel<IFiducialType>("IFiducialType", session).LoadMultiple(idsOfObjects);
                    session.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, session);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, session);
                }
                catch (Exception E)
                {
                    Logger.DoLog("FiducialType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, E);
                    throw;
                }
            }


            // Entries whose value is null are skipped, so OIDs the service could not load are
            // missing from the result instead of mapping to null.
            if (loaded != null)
            {
                foreach (var item in loaded)
                {
                    if (item.Value != null)
                    {
                        // Each new proxy runs LoadData, which also adds it to the session's object
                        // cache, so a later LoadObjects call finds it there.
                        var biz = new  FiducialType(item.Value, session);
                        ret.Add(item.Key, biz);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Fetches by OID and loads the result; a successful attempt returns from the method, while
        /// the catch-all logs and rethrows.
        /// </summary>
        private void Load(long nOid)
        {
            int nNumberOfRetries = 0;
            lock (LockObject)
            {
                while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                            continue;
                        }
                        // Whether the service call returns null for an unknown OID is not checked
                        // here; LoadData reads data.OID_Long straight away.
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                    }
                    catch (Exception E)
                    {
                        Logger.DoLog("FiducialType.Load(int nOid): Got exception!", Logger.LogLevel.Error, E);
                        throw;
                    }
                } // WHILE THROUGH RETRY COUNT   
            }
        }
        /// <summary>
        /// Same retry pattern as Load(long), but the service finds the object by path.
        /// </summary>
        private void Load(string strPath)
        {
            int nNumberOfRetries = 0;
            lock (LockObject)
            {
                while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                            continue;
                        }
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                    }
                    catch (Exception E)
                    {
                        Logger.DoLog("FiducialType.Load(string strPath): Got exception!", Logger.LogLevel.Error, E);
                        throw;
                    }
                } // WHILE THROUGH RETRY COUNT   
            }
        }
        /// <summary>
        /// Entry point used through the base-class data type: data of another type is ignored
        /// silently, without an exception.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var dataTyped = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType;
            if (dataTyped != null)
            {
                LoadData(dataTyped);
            }
        }

        /// <summary>
        /// Copies service data into this proxy under LockObject; it serves both the first load and
        /// every reload, so each collection is either built or merged with the incoming records.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading FiducialType with OID: {0}", data.OID_Long);
                // A resource object that is already loaded is never refreshed, so reloads and
                // updates through this method have no effect on it.
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded stays false for the whole copy and becomes true only in the last step,
                // so a failure part way leaves the object marked not loaded.
                IsLoaded = false;
                // A negative OID that the session has mapped is swapped for its mapped value
                // before use; for example data.OID_Long = -5 with MapOids[-5] = 1234 makes the
                // proxy and the data use 1234. Unmapped negative OIDs are kept.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // The OID is set before base.LoadData and the cache registration so that both see
                // the final value.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);


                // Enum fields are cast from the service's integers without validation.
                _fieldBaseTypeID = (ResourceIDs)data.BaseTypeID_Int;
                _fieldSuppressLimitCheck = data.SuppressLimitCheck;
                _fieldMCNumber = data.MCNumber;
                _fieldFIDDIPFType = (FIDDIPFType)data.FIDDIPFType_Int;
                // An existing DIPF proxy with the same OID and object type is updated in place, so
                // references that callers hold stay valid; otherwise a new proxy is obtained and
                // owned by this object.
                if (data.FiducialDIPF != null)
                {
                    if ((_fieldFiducialDIPF != null) && (_fieldFiducialDIPF.OID_Long == data.FiducialDIPF.OID_Long) && (_fieldFiducialDIPF.ObjectType == (ObjectType)data.FiducialDIPF.ObjectType_Int))
                    {
                        _fieldFiducialDIPF.LoadData(data.FiducialDIPF);
                    }
                    else
                    {
                        _fieldFiducialDIPF = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialDIPF, FiducialDIPF>(SessionInstance, data.FiducialDIPF, this, AssociationId.FiducialType_m_spFiducialDIPF, false);
                    }
                }
                else
                {
                    // Missing DIPF data clears the reference, without removing any former DIPF
                    // from the parent's sub-object list the way the setter does.
                    _fieldFiducialDIPF = null;
                }

                /**
                   * Reload dictionary items
                   *
                   * Step 1: Update / Add
                   **/
                if (_fieldComments == null)
                {
                    // The key-property list holds a single false entry and is passed to the
                    // dictionary proxy's constructor.
                    List<bool> keyPropInfo = new List<bool>();
                    keyPropInfo.Add(false);
                    // A resource object's comment dictionary gets no association id and no change
                    // handlers, so edits made through it are not forwarded to the service by this
                    // class.
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, String>(SessionInstance,
                         this, false, keyPropInfo);
                    }
                    else
                    {
                        // For ordinary objects the dictionary is tied to the comments association,
                        // and the three handlers below forward add, remove and clear to the
                        // service.
                        _fieldComments = new DictionaryProxy<int, String>(SessionInstance,
                         this, AssociationId.FiducialType_m_spComments, false, keyPropInfo);
                        // The handlers are attached only when the dictionary is first built, so
                        // reloads that merge into it keep exactly one subscription of each.
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    // On the first build every incoming record is added through AddInternal, which
                    // fills the dictionary from service data; a null record set leaves it empty.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (var item in data.Comments_CR_Long)
                        {
                            _fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
                        }

                    }
                }
                else
                {
                    // On reload the incoming records are merged into the existing dictionary in
                    // three steps instead of rebuilding it, keeping the same dictionary instance
                    // for callers.
                    if (data.Comments_CR_Long != null)
                    {
                        // The keys to drop are worked out first from the current dictionary and
                        // the incoming records, before step 2 changes the dictionary.
                        var itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments,
                           data.Comments_CR_Long);

                        /**Step 2: Add **/
                        foreach (var item in data.Comments_CR_Long)
                        {
                            // Each incoming value is a pair: its Key is the record value tested by
                            // ContainsCollectionRecord, and its Value is the comment text; a
                            // matching key with the same record is left untouched.
                            if (!_fieldComments.ContainsCollectionRecord(item.Key, item.Value.Key))
                            {
                                // A key present with a different record is replaced: for example
                                // local {1 with record 10} and incoming {1 with record 11} remove
                                // key 1 and add it again with record 11, taking key 1 off the drop
                                // list so step 3 does not delete the new entry.
                                if (_fieldComments.ContainsKey(item.Key))
                                {
                                    _fieldComments.RemoveInternal(item.Key);
                                    itemsToBeRemoved.Remove(item.Key);
                                }
                                _fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
                            }
                        }

                        /** Step 3: Remove **/
                        foreach (var item in itemsToBeRemoved)
                        {
                            // Step 3 deletes the keys the helper marked, after the adds, so a
                            // replaced key is not removed twice.
                            _fieldComments.RemoveInternal(item);
                        }
                    }
                    else
                    {
                        // A null record set from the service empties the local dictionary.
                        _fieldComments.ClearInternal();
                    }
                }
                /**
                  * Reload list items
                  *
                  * Step 1: Update / Add
                  **/
                if (_fieldExternalLinks == null)
                {
                    // As with comments, a resource object's link list has no association and no
                    // change handlers.
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance,
                         this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance,
                         this, AssociationId.FiducialType_m_spExternalLinks, false, false);
                        // Five handlers forward add, remove, clear, swap and move to the service,
                        // and they are attached only on the first build.
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                    {
                        foreach (var item in data.ExternalLinks)
                        {
                            // On the first build each link proxy is created with the list as its
                            // owner and appended; the -1 index is passed to AddInternal as the
                            // position.
                            var obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.FiducialType_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(obj, -1);
                        }
                    }
                }
                else
                 if (data.ExternalLinks != null)
                {
                    /**Step 2: Add/Update **/
                    var rangeIndexItemNewIndexDictionary = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                    // On reload the helper maps an incoming position to an existing proxy; sync
                    // gets one entry per incoming link, in incoming order.
                    var sync = new List<ExternalLink>(data.ExternalLinks.Count);
                    int nCount = 0;
                    foreach (var item in data.ExternalLinks)
                    {
                        ExternalLink obj = null;
                        // nCount is the incoming position used as the key into that map.
                        if (rangeIndexItemNewIndexDictionary.ContainsKey(nCount))
                        {
                            // A matched proxy is reused and refreshed with LoadData, so references
                            // that callers hold to it stay valid.
                            obj = rangeIndexItemNewIndexDictionary[nCount];
                            obj.LoadData(item);
                        }
                        else
                        {
                            // A position without a match gets a new proxy owned by the list.
                            obj = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.FiducialType_m_spExternalLinks, false);
                        }
                        sync.Add(obj);
                        ++nCount;
                    }
                    // The list is brought to exactly the incoming sequence in one step. For
                    // example three incoming links where positions 0 and 2 match give reused, new,
                    // reused in that order.
                    _fieldExternalLinks.SyncInternal(sync);
                }
                else
                {
                    // A null link set from the service empties the local list.
                    _fieldExternalLinks.ClearInternal();
                }

                // The object type is set and the completion hook runs before IsLoaded is set, so
                // the hook still sees the object as not loaded.
                UpdateObjectType(ObjectType.FiducialType);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads from the service with a single attempt: no liveness check and no retry loop, and
        /// any exception is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    var PropertyBag = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(PropertyBag);
                    SessionInstance.IsServiceAlive = true;
                }

            }
            catch (Exception E)
            {
                Logger.DoLog("FiducialType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, E);
                throw;
            }
        }
        /// <summary>
        /// Fetches the current data for this OID and passes it to LoadData under the retry loop;
        /// for an already loaded resource object the fetch still happens but LoadData ignores it.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                int nNumberOfRetries = 0;
                lock (LockObject)
                {
                    while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                continue;
                            }
                            var PropertyBag = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(PropertyBag);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                        }
                        catch (Exception E)
                        {
                            Logger.DoLog("FiducialType.Reload(): Got exception!", Logger.LogLevel.Error, E);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion //Non-Array load methods

        #region Dictionary Event Handlers
        /// <summary>
        /// Forwards a comment added to the dictionary to the service in its own transaction; the
        /// service's return value is handed back to the dictionary proxy.
        /// </summary>
        Int64 OnCommentsAdding(Object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long ret = -1;
                using (var ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The key and value come untyped in the event args and are cast to int and
                        // String; other types throw InvalidCastException.
                        ret = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (String)args.Value);
                    }
                    ts.Commit();
                }
                return ret;
            }
        }
        /// <summary>
        /// Forwards the removal of one comment key; -1 is returned whatever the service does.
        /// </summary>
        Int64 OnCommentsRemoving(Object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long ret = -1;
                using (var ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }
                    ts.Commit();
                }
                return ret;
            }

        }
        /// <summary>
        /// Forwards clearing all comments in one service call, returning -1.
        /// </summary>
        Int64 OnCommentsClearing(Object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {

                long ret = -1;
                using (var ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    ts.Commit();
                }
                return ret;
            }

        }
        #endregion //Dictionary<int, string> Event Handlers

        #region List Event Handlers
        /// <summary>
        /// Forwards a newly added link by its OID; the item must be an ExternalLink or the cast
        /// throws.
        /// </summary>
        Int64 OnExternalLinksAdding(Object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long ret = -1;
                using (var ts = new TransactionScope(SessionInstance))
                {
                    // The link's session is validated before the lock is taken and before the
                    // service call, so a failing check sends nothing.
                    ValidateObjectSessionInstances((ExternalLink)args.Item);
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }
                    ts.Commit();
                }
                return ret;
            }
        }
        /// <summary>
        /// Forwards a link removal to the service by position, not by OID.
        /// </summary>
        Int64 OnExternalLinksRemoving(Object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long ret = -1;
                using (var ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The position is the item's current index in ExternalLinks; an item not
                        // in the list gives -1 from IndexOf, which is sent as is.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    ts.Commit();
                }
                return ret;
            }

        }
        /// <summary>
        /// Forwards clearing all links in one service call, returning -1.
        /// </summary>
        Int64 OnExternalLinksClearing(Object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {

                long ret = -1;
                using (var ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    ts.Commit();
                }
                return ret;
            }

        }
        /// <summary>
        /// Forwards a swap of two positions, taken from the event's two values.
        /// </summary>
        Int64 OnExternalLinksSwapping(Object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long ret = -1;
                using (var ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    ts.Commit();
                }
                return ret;
            }

        }
        /// <summary>
        /// Forwards a move between two positions, taken from the event's two values.
        /// </summary>
        Int64 OnExternalLinksMoving(Object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long ret = -1;
                using (var ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    ts.Commit();
                }
                return ret;
            }
        }
        #endregion //List<ExternalLink> Event Handlers

        #region Properties

        /// <summary>
        ///Id used to distinct built-in ResourceObjects. The value is Siemens.Connect.Assembly.SiplacePro.ResourceIDs.Undefined if not a ResourceObject
        ///</summary>
        [DefaultValue(ResourceIDs.Undefined)]
        [Documentation("BaseTypeID")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ResourceIDs BaseTypeID
        {
            get
            {
                return _fieldBaseTypeID;
            }
            // Pushes a new base type id to the service and then updates the local field; setters
            // on resource objects only log a warning.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.ResourceIDs BaseTypeID"))
                {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("FiducialType.BaseTypeID: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    // An unchanged value returns before any transaction, so no service call and no
                    // rollback entry happen.
                    if (_fieldBaseTypeID.Equals(value))
                    {
                        return;
                    }

                    using (var ts = new TransactionScope(SessionInstance))
                    {
                        int nNumberOfRetries = 0;
                        lock (LockObject)
                        {
                            while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                        continue;
                                    }

                                    // The service call comes before the rollback record and the
                                    // field write, so a failed call leaves neither changed.
                                    GetChannel().set_BaseTypeID_Int_Long(OID_Long, (int)value);
                                    // The old value is recorded under this property's id, which is
                                    // the value IUndo.Undo restores for this property.
                                    RollbackManager.Set(_fieldBaseTypeID, PropertyId.FiducialType_BaseTypeID, this);
                                    _fieldBaseTypeID = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                                }
                                catch (Exception E)
                                {
                                    Logger.DoLog("FiducialType:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Logger.LogLevel.Error, E);
                                    throw;
                                }
                            } // WHILE THROUGH RETRY COUNT   
                        }
                        ts.Commit();
                    }

                }
            }
        }
        /// <summary>
        /// Object which defines the geometry of the Fiducial
        /// </summary>
        [Documentation("Geometrical definition of the fiducial.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
        public FiducialDIPF FiducialDIPF
        {
            get
            {
                return _fieldFiducialDIPF;
            }
            // Replaces the DIPF on the service and keeps the parent links and sub-object cache in
            // step with the new value.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialDIPF FiducialDIPF"))
                {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("FiducialType.FiducialDIPF: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    // Equals is only called on a non-null current value; two nulls also count as
                    // no change.
                    if ((_fieldFiducialDIPF != null && _fieldFiducialDIPF.Equals(value)) || (_fieldFiducialDIPF == null && value == null))
                    {
                        return;
                    }
                    // The new DIPF's session is checked before the transaction opens, so a DIPF
                    // from another session is refused before the service sees it.
                    ValidateObjectSessionInstances(value);
                    using (var ts = new TransactionScope(SessionInstance))
                    {
                        int nNumberOfRetries = 0;
                        lock (LockObject)
                        {
                            while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                        continue;
                                    }

                                    // A non-null DIPF is sent by OID and then takes this object as
                                    // parent and joins this server object's sub-object cache, so
                                    // the find and hierarchy methods reach it.
                                    if (value != null)
                                    {

                                        GetChannel().set_FiducialDIPF_Long(OID_Long, value.OID_Long);
                                        RollbackManager.Set(_fieldFiducialDIPF, PropertyId.FiducialType_FiducialDIPF, this);
                                        _fieldFiducialDIPF = value;
                                        _fieldFiducialDIPF.SetParent(this, false, true);
                                        _fieldFiducialDIPF.AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Clearing sends a null OID, records the old DIPF for
                                        // undo, and removes the old DIPF from the named parent's
                                        // sub-objects when a parent exists.
                                        GetChannel().set_FiducialDIPF_Long(OID_Long, null);
                                        RollbackManager.Set(_fieldFiducialDIPF, PropertyId.FiducialType_FiducialDIPF, this);
                                        if (ServerParentNamed != null)
                                        {
                                            ServerParentNamed.RemoveSubObject(_fieldFiducialDIPF);
                                        }
                                        _fieldFiducialDIPF = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                                }
                                catch (Exception E)
                                {
                                    Logger.DoLog("FiducialType:ProxyBiz.FiducialDIPF FiducialDIPF: Got exception!", Logger.LogLevel.Error, E);
                                    throw;
                                }
                            } // WHILE THROUGH RETRY COUNT   
                        }

                        ts.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Fiducial Comments
        /// </summary>
        [Documentation("Collection of comments for the FiducialType.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, String> Comments
        {
            // Returns the live dictionary built by LoadData; it is null until the first load.
            get
            {
                return _fieldComments;
            }
        }
        /// <summary>
        /// Flag to suppress limit checks. This is used for 603 stations and greater. This allows custom limits to be defined and used.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("If activated, 603 stations and greater will suppress limit checks on the fiducial.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean SuppressLimitCheck
        {
            get
            {
                return _fieldSuppressLimitCheck;
            }
            // Same pattern as the other primitive setters: resource objects are skipped, equal
            // values skipped, then service, rollback record, field.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool SuppressLimitCheck"))
                {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("FiducialType.SuppressLimitCheck: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    if (_fieldSuppressLimitCheck.Equals(value))
                    {
                        return;
                    }

                    using (var ts = new TransactionScope(SessionInstance))
                    {
                        int nNumberOfRetries = 0;
                        lock (LockObject)
                        {
                            while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                        continue;
                                    }

                                    GetChannel().set_SuppressLimitCheck_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldSuppressLimitCheck, PropertyId.FiducialType_SuppressLimitCheck, this);
                                    _fieldSuppressLimitCheck = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                                }
                                catch (Exception E)
                                {
                                    Logger.DoLog("FiducialType:bool SuppressLimitCheck: Got exception!", Logger.LogLevel.Error, E);
                                    throw;
                                }
                            } // WHILE THROUGH RETRY COUNT   
                        }
                        ts.Commit();
                    }

                }
            }
        }
        /// <summary>
        /// External Links
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            // Returns the live link list built by LoadData; null until the first load.
            get
            {
                return _fieldExternalLinks;
            }
        }
        /// <summary>
        /// Gets flag to determine if the object is a custom object. This will only true for object created in a custom file, 
        /// such as _S_Customer.xml or _U_User.xml
        /// </summary>
        /// <returns>True if the object is a custom proxy; false</returns>
        [Model(false)]
        public bool IsCustomObject
        {
            // Asks the service on every read; nothing is cached.
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool IsCustomObject"))
                {
                    var ret = false;
                    int nNumberOfRetries = 0;
                    // With no session the getter makes no call and returns false.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                        continue;
                                    }
                                    ret = GetChannel().get_IsCustomObject_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                                }
                                catch (Exception E)
                                {
                                    Logger.DoLog("FiducialType:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, E);
                                    throw;
                                }
                            } // WHILE THROUGH RETRY COUNT   
                        }
                    }

                    return ret;
                }
            }
        }
        /// <summary>
        /// Gets the ProxyBiz.Business.Types.ResourceIDs of the Base ResourceObject. If not a Resource Object it is ProxyBiz.Business.Types.ResourceIDs.Undefined
        /// </summary>
        [Model(false)]
        public ResourceIDs BaseResourceObjectId
        {
            // Asks the service on every read; with no session, or when the retries run out without
            // success, it returns ResourceIDs.Undefined.
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.ResourceIDs BaseResourceObjectId"))
                {
                    var ret = ResourceIDs.Undefined;
                    int nNumberOfRetries = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                        continue;
                                    }
                                    ret = (ResourceIDs)GetChannel().get_BaseResourceObjectId_Int_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                                }
                                catch (Exception E)
                                {
                                    Logger.DoLog("FiducialType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, E);
                                    throw;
                                }
                            } // WHILE THROUGH RETRY COUNT   
                        }
                    }

                    return ret;
                }
            }
        }
        /// <summary>
        /// Local copy of the MC number; LoadData, the setter, update notifications and undo write
        /// it.
        /// </summary>
        int _fieldMCNumber;
        /// <summary> 
        /// Get or set the fiducial number/name (for MC-compatibility). Extended property which automatically creates the Alias as well.	
        /// </summary>
        [RangeValue(0, 255)]
        [DefaultValue(0)]
        [Documentation("Assign the fiducial number/name (for MC-compatibility). Extended property which automatically creates the Alias as well.")]
        [Model(true)]
        public int MCNumber
        {
            get
            {
                return _fieldMCNumber;
            }
            // Stores the number on the service; the RangeValue attribute is not checked in this
            // setter, so the value is sent as given.
            set
            {
                using (new Log4NetRuntimeContextScope("set_int MCNumber"))
                {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("FiducialType.MCNumber: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    if (_fieldMCNumber.Equals(value))
                    {
                        return;
                    }

                    using (var ts = new TransactionScope(SessionInstance))
                    {
                        int nNumberOfRetries = 0;
                        lock (LockObject)
                        {
                            while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                        continue;
                                    }

                                    GetChannel().set_MCNumber_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldMCNumber, PropertyId.FiducialType_MCNumber, this);
                                    _fieldMCNumber = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                                }
                                catch (Exception E)
                                {
                                    Logger.DoLog("FiducialType:int MCNumber: Got exception!", Logger.LogLevel.Error, E);
                                    throw;
                                }
                            } // WHILE THROUGH RETRY COUNT   
                        }
                        ts.Commit();
                    }
                    // Runs after the commit and only when the number really changed, since
                    // resource objects and equal values return earlier.
                    OnBusinessRuleCheckSetMCNumber();
                }
            }
        }
        /// <summary>
        /// Local copy of the DIPF type enum, filled by LoadData from the service's integer.
        /// </summary>
        FIDDIPFType _fieldFIDDIPFType;
        /// <summary>
        /// FID_DIPF Type
        /// </summary>
        [DefaultValue(FIDDIPFType.Undefined)]
        [Documentation("Enumeration that defines a DIPFType used by the SIPLACE Vision System.")]
        [Model(true)]
        public FIDDIPFType FIDDIPFType
        {
            get
            {
                return _fieldFIDDIPFType;
            }
            // Sent to the service as its integer value, with the same skip, rollback and retry
            // pattern as the other setters.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.FIDDIPFType FIDDIPFType"))
                {
                    if (IsResourceObject)
                    {
                        Logger.DoLog("FiducialType.FIDDIPFType: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    if (_fieldFIDDIPFType.Equals(value))
                    {
                        return;
                    }

                    using (var ts = new TransactionScope(SessionInstance))
                    {
                        int nNumberOfRetries = 0;
                        lock (LockObject)
                        {
                            while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                        continue;
                                    }

                                    GetChannel().set_FIDDIPFType_Int_Long(OID_Long, (int)value);
                                    RollbackManager.Set(_fieldFIDDIPFType, PropertyId.FiducialType_FIDDIPFType, this);
                                    _fieldFIDDIPFType = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                                }
                                catch (SocketException se)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                                }
                                catch (Exception E)
                                {
                                    Logger.DoLog("FiducialType:ProxyBizTypes.FIDDIPFType FIDDIPFType: Got exception!", Logger.LogLevel.Error, E);
                                    throw;
                                }
                            } // WHILE THROUGH RETRY COUNT   
                        }

                        ts.Commit();
                    }
                }
            }
        }

        #endregion
        #region Methods
        #region PutCameraBlob_Int

        /// <summary>
        /// Puts a camera blob into this DIPF
        /// </summary>
        public void PutCameraBlob(CameraBlob pCameraBlob, CameraType pCameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nType)
        {
            // Sends one camera blob for a camera type and vision type to the service; the local
            // state is not updated here.
            using (new Log4NetRuntimeContextScope("PutCameraBlob_Int_Long"))
            {
                try
                {
                    // Null blob or camera type arguments become null OIDs, so null reaches the
                    // service instead of causing an exception here.
                    long? paramCameraBlob = pCameraBlob != null ? (long?)pCameraBlob.OID_Long : null;
                    long? paramCameraType = pCameraType != null ? (long?)pCameraType.OID_Long : null;
                    var paramType = (int)nType;

                    using (var ts = new TransactionScope(SessionInstance))
                    {
                         int nNumberOfRetries = 0;  
                         lock (LockObject)
                         {
                             while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                             {  
                                 try
                                 {  
                                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                     {  
                                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                         continue; 
                                     }
         				                // Only communication and socket errors are retried inside
         				                // the loop; any other exception leaves it and is logged
         				                // and rethrown by the outer catch.
         				                GetChannel().PutCameraBlob_Int_Long(OID_Long, paramCameraBlob, paramCameraType, paramType);
         				                SessionInstance.IsServiceAlive = true;  
                                     break; 
                                 }
                                 catch (CommunicationException ce)
                                 {  
                                     ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                                 }
                                 catch (SocketException se)
                                 {  
                                     ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                                 }
                             } // WHILE THROUGH RETRY COUNT   
                         }
                          ts.Commit();
                     }
                    // The hook runs only after a committed transaction, because an exception in
                    // the loop skips both the commit and this call.
                    OnPutCameraBlob_IntBusinessRuleCheck(pCameraBlob,pCameraType,nType);
                    return;
                }
                catch (Exception E)
                {
                    // The outer catch covers the whole method, including the session check inside
                    // the transaction and the hook.
                    Logger.DoLog("FiducialType.PutCameraBlob_Int(): Got exception!", Logger.LogLevel.Error, E);
                    throw;
                }
            }
        }
        #endregion PutCameraBlob_Int
        #region RemoveCameraBlob_Int

        /// <summary>
        /// Removes the camera blob from this DIPF
		/// </summary>
        public void RemoveCameraBlob(CameraType pCameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BlobVisionType nType)
        {
            // Removes the blob for one camera type and vision type on the service; a null camera
            // type is sent as a null OID.
            using (new Log4NetRuntimeContextScope("RemoveCameraBlob_Int_Long"))
            {
                try
                {
                    long? paramCameraType = pCameraType != null ? (long?)pCameraType.OID_Long : null;
                    int paramType = (int)nType;

                    using (var ts = new TransactionScope(SessionInstance))
                    {
                         int nNumberOfRetries = 0;  
                         lock (LockObject)
                         {
                             while (nNumberOfRetries < SessionInstance.MaxNumberOfRetryAttempts)
                             {  
                                 try
                                 {  
                                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)//prevent warm up deadlock
                                     {  
                                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetries);
                                         continue; 
                                     }
         				                GetChannel().RemoveCameraBlob_Int_Long(OID_Long, paramCameraType, paramType);
         				                SessionInstance.IsServiceAlive = true;  
                                     break; 
                                 }
                                 catch (CommunicationException ce)
                                 {  
                                     ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, ce, SessionInstance);
                                 }
                                 catch (SocketException se)
                                 {  
                                     ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetries, se, SessionInstance);
                                 }
                             } // WHILE THROUGH RETRY COUNT   
                         }
                          ts.Commit();
                     }
                    // Runs only after the removal has committed.
                    OnRemoveCameraBlob_IntBusinessRuleCheck(pCameraType,nType);
                    return;
                }
                catch (Exception E)
                {
                    Logger.DoLog("FiducialType.RemoveCameraBlob_Int(): Got exception!", Logger.LogLevel.Error, E);
                    throw;
                }
            }
        }
        #endregion RemoveCameraBlob_Int
        #endregion //Methods

        #region Proxy
        /// <summary>
        /// Resolves the typed service channel for this object's session on each call; every service
        /// request in this class goes through it.
        /// </summary>
        IFiducialType GetChannel()
        {
            return SessionManager.GetChannel<IFiducialType>("IFiducialType", SessionInstance);
        }
        /// <summary>
        /// Exposes the same channel object through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Notification Handling
        /// <summary>
        /// Applies a create notification from the service to whichever owned part the association
        /// id names.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.FiducialType_m_spFiducialDIPF:
                    // A DIPF is built from the notification only when none is present or the
                    // present one has OID 0, so an already loaded DIPF is not replaced.
                    if (_fieldFiducialDIPF == null || _fieldFiducialDIPF.OID_Long == 0)
                    {
                        _fieldFiducialDIPF = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialDIPF>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FiducialType_m_spComments:
                    // Comments and links pass the notification on to their proxy collections,
                    // which need to have been built by LoadData.
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FiducialType_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                // Association ids not handled here go to the custom hook.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        #endregion
        #region Delete Notification Handling
        /// <summary>
        /// Looks for the deleted sub-object in the DIPF, then the comments, then the links, then
        /// the custom hook, and stops at the first part that reports a match.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            if (_fieldFiducialDIPF != null && _fieldFiducialDIPF.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldFiducialDIPF);
                }
                _fieldFiducialDIPF = null;
                return true;
            }
            // The collections are used without a null check, so this needs LoadData to have built
            // them first.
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
        #endregion
        #region Update Notification Handling
        /// <summary>
        /// Applies every property packet in the update; each packet carries its own version, passed
        /// to SetVersionAndUpdate with the field by reference.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.FiducialType_BaseTypeID:
                        SetVersionAndUpdate(PropertyId.FiducialType_BaseTypeID, nVersion, ref _fieldBaseTypeID, (ResourceIDs)packet.NewValue);
                        break;

                    case PropertyId.FiducialType_FiducialDIPF:
                        // A DIPF packet replaces the reference through a cast from the packet
                        // value, without the parent and cache updates the setter makes.
                        SetVersionAndUpdate(PropertyId.FiducialType_FiducialDIPF, nVersion, ref _fieldFiducialDIPF, (FiducialDIPF)packet.NewValue);
                        break;
                    case PropertyId.FiducialType_SuppressLimitCheck:
                        SetVersionAndUpdate(PropertyId.FiducialType_SuppressLimitCheck, nVersion, ref _fieldSuppressLimitCheck, (Boolean)packet.NewValue);
                        break;
                    case PropertyId.FiducialType_MCNumber:
                        SetVersionAndUpdate(PropertyId.FiducialType_MCNumber, nVersion, ref _fieldMCNumber, (int)packet.NewValue);
                        break;
                    case PropertyId.FiducialType_FIDDIPFType:
                        SetVersionAndUpdate(PropertyId.FiducialType_FIDDIPFType, nVersion, ref _fieldFIDDIPFType, (FIDDIPFType)packet.NewValue);
                        break;
                    // Property ids not listed here go to the custom hook one packet at a time.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion
        #region FindObject
        /// <summary>
        /// The int overloads in this class widen the id to long and call the long form.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)nOid); 
        }

        /// <summary>
        /// Wraps InternalFindObject with logging; the finally block logs the outcome even when the
        /// search throws, in which case obj is still null.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);
            }
            try
            {
                obj = InternalFindObject(nOid);
                return obj;
            }
            catch (Exception e)
            {
                Logger.DoLog("FiducialType.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, this);
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
                }
            }
        }
        #endregion
        #region FindObjectDeep
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid); 
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same outcome logging as
        /// FindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);
                }
                try
                {
                    obj = InternalFindObjectDeep(nOid);
                    return obj;
                }
                catch (Exception e)
                {
                    Logger.DoLog("FiducialType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (obj != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, this);
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
                    }
                }
            }
        }
        #endregion
        #region GetChildServerObjects
        /// <summary>
        /// Checks the dictionary argument before anything else, then fills it through
        /// InternalGetChildServerObjects.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Logger.DoLog("FiducialType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // The final log line runs even after an exception and reports how many entries
                    // the dictionary holds at that point.
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
                }
            }
        }
        #endregion
        #region GetChildSubObjects
        /// <summary>
        /// Checks the list argument, then appends to it through InternalGetChildSubObjects;
        /// exceptions are logged and rethrown.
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
                Logger.DoLog("FiducialType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region FindServerObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
            }
            try
            {
                obj = InternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch (Exception e)
            {
                Logger.DoLog("FiducialType.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, this);
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
                }
            }
        }
        #endregion
        #region IsReferencedInHierarchy
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid); 
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; ret stays false in the final log
        /// line when the check throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool ret = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
                }
                try
                {
                    ret = InternalIsReferencedInHierarchy(nOid);
                    return ret;
                }
                catch (Exception e)
                {
                    Logger.DoLog("FiducialType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, this);
                }
            }
        }
        #endregion

        #region Rollback Support
        /// <summary>
        /// Restores the value recorded for the first property of the operation and writes the
        /// replaced value back into it, so applying the same operation again swaps the two values
        /// back.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var propOp = operation[0];
            PropertyId propId = propOp.Id;
            object propValue = propOp.Value;
            switch (propId)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialType_BaseTypeID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + propValue + "].", "Undo");
                    // Each primitive case swaps the current field and the recorded value through a
                    // temporary.
                    object multiplexer36 = _fieldBaseTypeID;
                    _fieldBaseTypeID = (ResourceIDs)propValue;
                    propValue = multiplexer36;
                     break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialType_FiducialDIPF:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldFiducialDIPF + "] Orig Value = [" + propValue + "].", "Undo");
                    // The DIPF being replaced is taken out of the sub-object cache and unparented
                    // only when it differs from the one being restored.
                    if ((_fieldFiducialDIPF != null) && _fieldFiducialDIPF != (FiducialDIPF)propValue)
                    {
                        _fieldFiducialDIPF.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    var multiplexer37 = _fieldFiducialDIPF;
                    _fieldFiducialDIPF = (FiducialDIPF)propValue;
                    // A restored DIPF takes this object as parent again and rejoins the sub-object
                    // cache, matching what the setter does.
                    if (_fieldFiducialDIPF != null)
                    {
                        _fieldFiducialDIPF.SetParent(this, false, true);
                        _fieldFiducialDIPF.AddToServerObjectSubObjectCache(this); 
					}
                    propValue = multiplexer37;
                     break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialType_SuppressLimitCheck:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldSuppressLimitCheck + "] Orig Value = [" + propValue + "].", "Undo");
                    object multiplexer38 = _fieldSuppressLimitCheck;
                    _fieldSuppressLimitCheck = (Boolean)propValue;
                    propValue = multiplexer38;
                     break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialType_MCNumber:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldMCNumber + "] Orig Value = [" + propValue + "].", "Undo");
                    object multiplexer39 = _fieldMCNumber;
                    _fieldMCNumber = (int)propValue;
                    propValue = multiplexer39;
                     break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialType_FIDDIPFType:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldFIDDIPFType + "] Orig Value = [" + propValue + "].", "Undo");
                    object multiplexer40 = _fieldFIDDIPFType;
                    _fieldFIDDIPFType = (FIDDIPFType)propValue;
                    propValue = multiplexer40;
                     break;
                default:
                // Property ids not handled here are passed to the custom undo hook, which returns
                // the value to store back into the operation.
                propValue = OnCustomUndo(propId, propValue);
                     break;
             }
             // The operation now holds the value that was in place before this undo.
             propOp.Value = propValue;
         }
        #endregion Rollback Support

        
        #region Overrideable FindObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Finds the referenced object with the specified oid, only if the objects are in the specified container.
        /// </summary>
        /// <returns>Found Object or null</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            // Checks this object's own OID first, then hands over to the sub-object search; errors
            // are logged and rethrown.
            try
            {
                if (OID_Long == nOid)
                    return this;
                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("FiducialType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region Overrideable FindObjectDeep
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds the referenced object with the specified object identifier (OID) in this object's hierarchy.
        /// The object may be in any container, but it is still part of this object's hierarchy.
        /// </summary>
        /// <returns>Found Object or null</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            // Searches depth first: the DIPF, then the comments, then the links, with each part's
            // own OID tested before descending into it; the custom hook runs only when none
            // matched.
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                // The DIPF branch returns as soon as the DIPF or something inside it matches, so a
                // later part is never reached for that OID.
                if (_fieldFiducialDIPF != null)
                {
                    // Finding the shared object. Check if it is the specified OID.
                    if (_fieldFiducialDIPF.OID_Long == nOid)
                        return _fieldFiducialDIPF;
                    obj = ((InternalIObject)_fieldFiducialDIPF).InternalFindObjectDeep(nOid);
                    if (obj != null)
                        return obj;
                }
                if (_fieldComments != null)
                {
                    // Finding the shared object. Check if it is the specified OID.
                    if (_fieldComments.OID_Long == nOid)
                        return _fieldComments;
                    obj = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (obj != null)
                        return obj;
                }
                if (_fieldExternalLinks != null)
                {
                    // Finding the shared object. Check if it is the specified OID.
                    if (_fieldExternalLinks.OID_Long == nOid)
                        return _fieldExternalLinks;
                    obj = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (obj != null)
                        return obj;
                }

                // When no built-in part matches, the custom hook's result is returned, which may
                // be null.
                obj = OnInternalFindObjectDeep(nOid);
                return obj;
            }
            catch (Exception e)
            {
                Logger.DoLog("FiducialType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion
        #region Overrideable FindServerObject

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds the object in the list of ServerObjects with the specified object identifier (OID).
        /// This will only search if the objects are in its hierarchy where it is the parent.
        /// Use ObjectManager.FindServerObject to search in all available hierarchies.
        /// </summary>
        /// <returns>Found Object or null</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            // Like the deep search, but each child's own OID is not tested here; every child does
            // its own check in InternalFindServerObject.
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                if (_fieldFiducialDIPF != null)
                {
                    obj = ((InternalIObject)_fieldFiducialDIPF).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                        return obj;
                }
                if (_fieldComments != null)
                {
                    obj = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                        return obj;
                }
                if (_fieldExternalLinks != null)
                {
                    obj = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                        return obj;
                }

                obj = OnInternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch (Exception e)
            {
                Logger.DoLog("FiducialType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region Overrideable GetChildServerObjects
        /// <summary>
        /// Collects the server objects below this one into the dictionary, each part contributing
        /// in turn.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending, so all three parts are collected one
                // level below this object.
                ++nHierarchyLevel;
                // Resource parts are skipped, so nothing below a resource DIPF or resource
                // collection is collected.
                if (_fieldFiducialDIPF != null && !_fieldFiducialDIPF.IsResourceObject)
                {
                    ((InternalIObject)_fieldFiducialDIPF).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("FiducialType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region Overrideable GetChildSubObjects
        /// <summary>
        /// Gathers sub-objects from the parts that are neither resource nor named objects, then
        /// lets the custom hook add more.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                if (_fieldFiducialDIPF != null && !_fieldFiducialDIPF.IsResourceObject && !_fieldFiducialDIPF.IsNamedObject)
                {
                    ((InternalIObject)_fieldFiducialDIPF).InternalGetChildSubObjects(childObjects);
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
            catch (Exception e)
            {
                Logger.DoLog("FiducialType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        #region Overrideable IsReferencedInHierarchy

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines if object with OID nOid is referenced by this object or any of its hierarchy.
        /// This will check all elements in all collections in the hierarchy.
        /// The object may be in any container, but it is still part of this object's hierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // Returns true as soon as this object, a part's own OID, or anything within a part
            // matches, checking the DIPF, comments and links in that order before asking the
            // custom hook.
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldFiducialDIPF != null)
                {
                    // Finding the shared object. Check if it is the specified OID.
                    if (_fieldFiducialDIPF.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldFiducialDIPF).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldComments != null)
                {
                    // Finding the shared object. Check if it is the specified OID.
                    if (_fieldComments.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldExternalLinks != null)
                {
                    // Finding the shared object. Check if it is the specified OID.
                    if (_fieldExternalLinks.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("FiducialType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}
