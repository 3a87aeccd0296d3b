/*
 * Keeps a client-side proxy of a support pin type in step with the object held by a remote
 * service. Constructors ask the service to create or load the object and pass the returned data
 * contract to LoadData. LoadData fills the cached fields and builds or resyncs the comment
 * dictionary, the outline sub-object and the external link list. Setters and collection events
 * send each change to the service first, and setters record the old value with the rollback
 * manager so IUndo.Undo can swap it back. Server notifications and the Find and GetChild walks
 * visit the same three children in a fixed order, and most remote calls share one retry loop
 * driven by the session's alive flag and retry limit.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Serializable, so a proxy can be carried by .NET serialization; the IDeserializationCallback
    /// member below rebinds it to a session once the object graph is rebuilt. IProxy exposes the
    /// typed service channel, and IUndo lets rollback restore the primitive fields recorded by the
    /// setters.
    /// </summary>
    [Serializable()]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class SupportPinType : ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo {
        
        /// <summary>
        /// Cached base type, held as the ResourceIDs enum while the data contract and the service
        /// carry it as an int. LoadData and the setter cast between the two; the cast keeps any int
        /// as it is, including numbers with no named member.
        /// </summary>
        private ResourceIDs _fieldBaseTypeID;
        
        /// <summary>
        /// Cached drawing colour. Color is a struct, so until LoadData runs this holds
        /// default(Color), which is Color.Empty.
        /// </summary>
        private Color _fieldColor;
        
        /// <summary>
        /// Null until the first LoadData, which creates the dictionary once and afterwards only
        /// syncs its entries. The Find and GetChild walks check it for null, but
        /// ProcessDeleteSubObjectNotification does not, so that path needs a completed load.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        
        /// <summary>
        /// Starts at 2, the same number the property's DefaultValue attribute gives, and is
        /// overwritten by every LoadData that gets past the resource-object early return.
        /// </summary>
        private double _fieldDefaultRadiusTolerance = 2d;
        
        /// <summary>
        /// Starts at 1, matching the property's DefaultValue attribute. Like the other primitive
        /// fields it is overwritten by every full LoadData.
        /// </summary>
        private double _fieldMinimumRadiusAccuracy = 1d;
        
        /// <summary>
        /// Composite child; null when the loaded data carries no outline. LoadData keeps the same
        /// proxy and reloads it when OID and object type still match, and replaces it otherwise.
        /// Create, update and delete notifications can also replace or clear it.
        /// </summary>
        private RotationSymetricOutline _fieldRotationSymetricalOutline;
        
        /// <summary>
        /// Cached station device id; 0 until loaded, which equals the DefaultValue attribute on the
        /// property.
        /// </summary>
        private int _fieldStationDeviceId;
        
        /// <summary>
        /// Ordered list of external link proxies. LoadData creates it once and later resyncs the
        /// same instance, so callers holding the list see the new contents instead of a new object.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        
        /// <summary>
        /// Runs after .NET deserialization has rebuilt the object. It attaches a session, registers
        /// resource objects in the session cache, and then restores parent links, in that order.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            // A deserialized proxy has no live session yet, so the session designated for
            // deserialization is attached before _session is read below.
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the cache's static section, keyed by their long OID.
            // Other objects are not registered here, and a null session skips registration
            // entirely.
            if (((this._session != null) 
                        && (this.IsResourceObject == true))) {
                this._session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }
            // Parent links are restored last, after the object is bound to a session and possibly
            // cached.
            this.SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Creates a new object on the service in the session's temporary folder for support pin
        /// types. It is marked Obsolete and uses SessionInstance without being handed a session, so
        /// the session comes from whatever the parameterless base constructor sets up.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType() {
            // The transaction scope wraps the whole retry loop. Commit is reached only if no
            // exception escapes the loop; a rethrown exception leaves the using block through
            // disposal without it.
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                // nAttempt counts tries against the session's MaxNumberOfRetryAttempts. Both
                // helpers below receive it by ref, so they can change how many tries are left.
                int nAttempt = 0;
                for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                    try {
                        // When the service is marked dead and the session is not still
                        // initializing, this pass is spent on a liveness check instead of the
                        // create call, and the next pass tries again. During initialization the
                        // create call is attempted even if the service is marked dead.
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                        }
                        else {
                            // With no folder given, the object is created in the temporary folder
                            // the session keeps for the support pin type server type. Its OID is
                            // looked up on each pass that reaches this branch.
                            long TempOid = this.SessionInstance.GetTempFolder(ObjectServerType.SupportPinType).OID_Long;
                            // The service returns the new object's data contract, and LoadData
                            // copies it into this proxy, giving it its OID and cache entry.
                            this.LoadData(this.GetChannel().CreateFromFolder_Long(TempOid));
                            // A successful round trip marks the service alive again, so later
                            // calls in this session skip the liveness check. The break then leaves
                            // the loop without using up further attempts.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        // Communication failures count as retryable. The helper handles them with
                        // the shared counter, and the loop continues with its next pass.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        // Socket failures are handled the same way as communication failures, so a
                        // dropped connection also leads to another attempt.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        // Any other exception is logged with the constructor's signature and
                        // rethrown unchanged. That ends the loop at once, and Commit below is
                        // skipped.
                        Logger.DoLog("SupportPinType(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit runs after the loop finishes, whether it left through break or by using
                // up every attempt.
                transactionScope0.Commit();
            }
        }
        
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType(Folder folder) {
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                int nAttempt = 0;
                for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                        }
                        else {
                            // folder is dereferenced only here, inside the try. A null folder
                            // therefore throws NullReferenceException, which the general catch
                            // logs and rethrows.
                            this.LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        // The logged text names the signature, so log lines can be traced to this
                        // overload among the many near-identical ones.
                        Logger.DoLog("SupportPinType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope0.Commit();
            }
        }
        
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType(string strName, string strUserText) {
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                int nAttempt = 0;
                for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                        }
                        else {
                            long TempOid = this.SessionInstance.GetTempFolder(ObjectServerType.SupportPinType).OID_Long;
                            // Name and user text are passed to the service as given, and no
                            // client-side check is made on them. The temporary folder's OID is
                            // taken from the session first.
                            this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(TempOid, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("SupportPinType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope0.Commit();
            }
        }
        
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(ProxyBiz.Folder folder" +
            ",string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType(Folder folder, string strName, string strUserText) {
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                int nAttempt = 0;
                for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                        }
                        else {
                            // Both folder.OID_Long and the two strings are read on each attempt,
                            // so a null folder fails here and goes to the general catch.
                            this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName,string strUserText): Got ex" +
                                "ception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope0.Commit();
            }
        }
        
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(ProxyBiz.Folder folder" +
            ",string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType(Folder folder, string strName) {
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                int nAttempt = 0;
                for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                        }
                        else {
                            // The name-only service call; everything else, including retries and
                            // the alive flag, matches the other constructors.
                            this.LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope0.Commit();
            }
        }
        
        /// <summary>
        /// Preferred form of the parameterless constructor. The session passed in reaches the base
        /// class before the loop runs, so the temporary folder lookup, the channel and the
        /// transaction all use that session.
        /// </summary>
        public SupportPinType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                int nAttempt = 0;
                for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                        }
                        else {
                            // The temporary folder comes from the supplied session, so objects
                            // created through different sessions land in that session's own
                            // folder.
                            long TempOid = this.SessionInstance.GetTempFolder(ObjectServerType.SupportPinType).OID_Long;
                            this.LoadData(this.GetChannel().CreateFromFolder_Long(TempOid));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("SupportPinType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope0.Commit();
            }
        }
        
        /// <summary>
        /// Creates the object in the given folder through the supplied session, which the base
        /// constructor stores before anything else runs.
        /// </summary>
        public SupportPinType(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                int nAttempt = 0;
                for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                        }
                        else {
                            // The folder is identified to the service only by its long OID. No
                            // check is made that the folder proxy belongs to the same session.
                            this.LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("SupportPinType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope0.Commit();
            }
        }
        
        /// <summary>
        /// Creates the object in the supplied session's temporary folder with a name and user text
        /// set by the service call.
        /// </summary>
        public SupportPinType(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                int nAttempt = 0;
                for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                        }
                        else {
                            long TempOid = this.SessionInstance.GetTempFolder(ObjectServerType.SupportPinType).OID_Long;
                            // Same service call as the session-less overload, but the channel and
                            // the temporary folder are taken from the supplied session.
                            this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(TempOid, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("SupportPinType(string strName,string strUserText, ProxyArch.Session session): Got" +
                                " exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope0.Commit();
            }
        }
        
        /// <summary>
        /// Creates the object in the given folder with name and user text through the supplied
        /// session; this is the fullest creation overload.
        /// </summary>
        public SupportPinType(Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                int nAttempt = 0;
                for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                        }
                        else {
                            // One service call carries folder, name and user text together, so the
                            // new object never exists without them on the service side.
                            this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyAr" +
                                "ch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope0.Commit();
            }
        }
        
        /// <summary>
        /// Creates the object in the given folder with only a name, through the supplied session.
        /// </summary>
        public SupportPinType(Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                int nAttempt = 0;
                for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                        }
                        else {
                            // Name-only creation; the user text stays whatever the service sets by
                            // itself.
                            this.LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)" +
                                ": Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope0.Commit();
            }
        }
        
        /// <summary>
        /// Loads an existing object by its long OID through Load(long). No transaction scope is
        /// opened, because reading does not change the service.
        /// </summary>
        internal SupportPinType(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.Load(nOid);
        }
        
        /// <summary>
        /// Loads an existing object by path through Load(string), with the same retry behaviour as
        /// loading by OID.
        /// </summary>
        internal SupportPinType(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.Load(strPath);
        }
        
        /// <summary>
        /// Wraps a data contract that was already fetched, so no service call is made here and no
        /// retry loop runs.
        /// </summary>
        internal SupportPinType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.LoadData(data);
        }
        
        /// <summary>
        /// Accepts the base data type and casts it to the support pin type contract. Any other
        /// concrete type throws InvalidCastException before LoadData runs. Null passes the cast,
        /// but LoadData then fails when it reads the OID.
        /// </summary>
        internal SupportPinType(NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType)(data)));
        }
        
        /// <summary>
        /// Fetches this object's data by OID with LoadNi_Long and loads it, following the same
        /// liveness and retry rules as the constructors.
        /// </summary>
        private void Load(long nOid) {
            int nAttempt = 0;
            for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                try {
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                    }
                    else {
                        // The OID passed in is used as given; a negative OID can still be remapped
                        // inside LoadData through the session's MapOids.
                        this.LoadData(this.GetChannel().LoadNi_Long(nOid));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                }
                catch (Exception ex) {
                    Logger.DoLog("SupportPinType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Fetches the object by path with LoadNi and loads it, using the shared retry loop. How
        /// the path is resolved is left to the service.
        /// </summary>
        private void Load(string strPath) {
            int nAttempt = 0;
            for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                try {
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                    }
                    else {
                        this.LoadData(this.GetChannel().LoadNi(strPath));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                }
                catch (Exception ex) {
                    Logger.DoLog("SupportPinType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Entry point for callers that only hold the base data type. Only a support pin type
        /// contract is loaded; any other type, or null, is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType realData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType;
            if ((realData != null)) {
                this.LoadData(realData);
            }
        }
        
        /// <summary>
        /// Copies a data contract into this proxy. It fixes the OID, loads the base part, registers
        /// the proxy in the cache, copies the primitives, syncs the three children, and flags
        /// completion last. Constructors, Load, Reload, ReloadInitialize and LoadDataFromBase all
        /// end up here.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType data) {
            // Loads of the same proxy are serialised through LockObject, so two loads cannot
            // interleave their collection syncs.
            lock (this.LockObject) {
                // data is dereferenced here first, so a null contract fails before any state
                // changes.
                Logger.DoLog("Loading SupportPinType with OID: {0}", data.OID_Long);
                // A resource object is loaded only once. Later calls, Reload included, return here
                // and leave its cached values untouched.
                if (((this.IsLoaded == true) 
                            && (this.IsResourceObject == true))) {
                    return;
                }
                // IsLoaded stays false while the load runs and becomes true only at the very end,
                // so an exception part way through leaves it false.
                this.IsLoaded = false;
                // Negative OIDs listed in the session's MapOids are replaced by their mapped value
                // before anything uses them. For example, data carrying -5 with MapOids[-5] = 1234
                // is stored and cached under 1234. The contract's own OID is overwritten as well.
                if (((data.OID_Long < 0) 
                            && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                // SetOid runs before base.LoadData and before the cache entry, so both see the
                // final OID.
                this.SetOid(data.OID_Long);
                // call base class
                base.LoadData(data);
                // Registers this proxy in the session cache as a named object under the OID just
                // set. Later lookups by that OID can then find this proxy.
                this.SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);
                // Primitives are copied straight from the contract. BaseTypeID arrives as an int
                // and is cast to the enum without any check.
                this._fieldBaseTypeID = ((ResourceIDs)(data.BaseTypeID_Int));
                this._fieldColor = data.Color;
                this._fieldDefaultRadiusTolerance = data.DefaultRadiusTolerance;
                this._fieldMinimumRadiusAccuracy = data.MinimumRadiusAccuracy;
                this._fieldStationDeviceId = data.StationDeviceId;
                // First load: build the dictionary proxy, then fill it from the data. Later loads
                // take the else branch and change the existing proxy in place.
                if ((this._fieldComments == null)) {
                    List<bool> lisCollectionSetterInNonResourceObject = new List<bool>();
                    lisCollectionSetterInNonResourceObject.Add(false);
                    // Resource objects get a dictionary without an association id or handlers, so
                    // edits to it never reach the service. Other objects wire the three handlers
                    // that forward add, remove and clear.
                    if ((this.IsResourceObject == true)) {
                        this._fieldComments = new DictionaryProxy<int, string>(this.SessionInstance, this, false, lisCollectionSetterInNonResourceObject);
                    }
                    else {
                        this._fieldComments = new DictionaryProxy<int, string>(this.SessionInstance, this, AssociationId.SupportPinType_m_spComments, false, lisCollectionSetterInNonResourceObject);
                        this._fieldComments.DictionaryAdding += this.OnCommentsAdding;
                        this._fieldComments.DictionaryRemoving += this.OnCommentsRemoving;
                        this._fieldComments.DictionaryClearing += this.OnCommentsClearing;
                    }
                    // Each entry maps a key to a pair of record id and text, and AddInternal
                    // receives key, text and record id in that order. For example, the entry 3 →
                    // (77, "x") adds key 3 with text "x" under record 77.
                    if ((data.Comments_CR_Long != null)) {
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> entry in data.Comments_CR_Long) {
                            this._fieldComments.AddInternal(entry.Key, entry.Value.Value, entry.Value.Key);
                        }
                    }
                }
                else {
                    // Later loads sync the existing dictionary instead of replacing it. A null
                    // collection in the data clears it completely.
                    if ((data.Comments_CR_Long != null)) {
                        // Starts from the keys the helper reports for removal. The helper takes
                        // the dictionary by ref.
                        List<int> lisTobeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref this._fieldComments, data.Comments_CR_Long);
                        // find the items to be updated and added
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> entry in data.Comments_CR_Long) {
                            // An entry is touched only when its exact key and record id pair is
                            // missing. A pair that already matches is left alone, so no
                            // handler-free churn happens for it.
                            if (!this._fieldComments.ContainsCollectionRecord(entry.Key, entry.Value.Key)) {
                                // Same key but a different record: the old record is removed
                                // first, and the key is dropped from the removal list because it
                                // is re-added next. Example: key 3 held record 77 and the data
                                // brings 3 → (80, "y"). Record 77 goes, 80 is added, and key 3 is
                                // not removed again below.
                                if (this._fieldComments.ContainsKey(entry.Key)) {
                                    this._fieldComments.RemoveInternal(entry.Key);
                                    lisTobeRemoved.Remove(entry.Key);
                                }
                                this._fieldComments.AddInternal(entry.Key, entry.Value.Value, entry.Value.Key);
                            }
                        }
                        // Keys still left in the list are removed after all adds and replacements
                        // have been made.
                        foreach (int nKey in lisTobeRemoved) {
                            this._fieldComments.RemoveInternal(nKey);
                        }
                    }
                    else {
                        // Data without a comment collection clears every local comment through
                        // ClearInternal.
                        this._fieldComments.ClearInternal();
                    }
                }
                // The existing outline proxy is kept and reloaded when its OID and object type
                // both match the data, so references to it stay the same object. Otherwise an
                // instance is got or created for this owner under the outline association.
                if ((data.RotationSymetricalOutline != null)) {
                    if (((this._fieldRotationSymetricalOutline != null) 
                                && ((this._fieldRotationSymetricalOutline.OID_Long == data.RotationSymetricalOutline.OID_Long) 
                                && ((int)(this._fieldRotationSymetricalOutline.ObjectType) == data.RotationSymetricalOutline.ObjectType_Int)))) {
                        this._fieldRotationSymetricalOutline.LoadData(data.RotationSymetricalOutline);
                    }
                    else {
                        this._fieldRotationSymetricalOutline = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricOutline>(this.SessionInstance, data.RotationSymetricalOutline, this, AssociationId.SupportPinType_m_spRotationSymetricalOutline, false);
                    }
                }
                else {
                    // No outline in the data drops the reference. The old proxy is not told about
                    // the change here.
                    this._fieldRotationSymetricalOutline = null;
                }
                // First load of the links. Resource objects get a list without association or
                // handlers; other objects get handlers that forward add, remove, clear, swap and
                // move to the service.
                if ((this._fieldExternalLinks == null)) {
                    if ((this.IsResourceObject == true)) {
                        this._fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance, this, false, false);
                    }
                    else {
                        this._fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance, this, AssociationId.SupportPinType_m_spExternalLinks, false, false);
                        this._fieldExternalLinks.ListAdding += this.OnExternalLinksAdding;
                        this._fieldExternalLinks.ListRemoving += this.OnExternalLinksRemoving;
                        this._fieldExternalLinks.ListClearing += this.OnExternalLinksClearing;
                        this._fieldExternalLinks.ListSwapping += this.OnExternalLinksSwapping;
                        this._fieldExternalLinks.ListMoving += this.OnExternalLinksMoving;
                    }
                    // Each contract entry becomes a proxy owned by the list and is appended in
                    // data order. AddInternal is given -1 as its position argument.
                    if ((data.ExternalLinks != null)) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink entry in data.ExternalLinks) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink val = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this.SessionInstance, entry, this._fieldExternalLinks, AssociationId.SupportPinType_m_spExternalLinks, false);
                            this._fieldExternalLinks.AddInternal(val, -1);
                        }
                    }
                }
                else {
                    // Later loads rebuild the list contents in the order the data gives. A null
                    // collection empties the list instead.
                    if ((data.ExternalLinks != null)) {
                        // Maps positions in the incoming data to proxies the helper matches from
                        // the current list.
                        Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> dicNewIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);
                        // Pre-sized to the incoming count; it ends with exactly one proxy per
                        // incoming entry.
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> lisNewCollection = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(data.ExternalLinks.Count);
                        int nIndex = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink entry in data.ExternalLinks) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink val;
                            // A position with a matched proxy reuses it and refreshes its data in
                            // place; any other position gets a proxy from the instance helper.
                            // Example: for three incoming links where only position 1 matched,
                            // positions 0 and 2 come from the helper and position 1 keeps its
                            // proxy.
                            if (dicNewIndexesAndObjects.ContainsKey(nIndex)) {
                                val =  dicNewIndexesAndObjects[nIndex];
                                val.LoadData(entry);
                            }
                            else {
                                val = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this.SessionInstance, entry, this._fieldExternalLinks, AssociationId.SupportPinType_m_spExternalLinks, false);
                            }
                            lisNewCollection.Add(val);
                            // nIndex counts positions in the incoming collection and must stay in
                            // step with the foreach, because the lookup above is by position.
                            nIndex++;
                        }
                        // SyncInternal receives the complete new ordered list, so the local order
                        // follows the data afterwards.
                        this._fieldExternalLinks.SyncInternal(lisNewCollection);
                    }
                    else {
                        // Data without a link collection empties the local list through
                        // ClearInternal.
                        this._fieldExternalLinks.ClearInternal();
                    }
                }
                // The type update and the completion hook run after every field and child is set,
                // so OnLoadDataComplete sees the new state before IsLoaded turns true.
                this.UpdateObjectType(ObjectType.SupportPinType);
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Refetches by OID in a single attempt, with no liveness check and no retry. Any failure
        /// is logged and rethrown to the caller.
        /// </summary>
        internal override void ReloadInitialize() {
            try {
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType data = this.GetChannel().LoadNi_Long(this.OID_Long);
                this.LoadData(data);
                // The service is marked alive only after the load has succeeded.
                this.SessionInstance.IsServiceAlive = true;
            }
            catch (Exception ex) {
                Logger.DoLog("SupportPinType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Refetches by the current OID through the retry loop. For resource objects that are
        /// already loaded, LoadData returns early, so their cached values are not refreshed.
        /// </summary>
        public override void Reload() {
            int nAttempt = 0;
            for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                try {
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                    }
                    else {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType data = this.GetChannel().LoadNi_Long(this.OID_Long);
                        this.LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex) {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                }
                catch (Exception ex) {
                    Logger.DoLog("SupportPinType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Dictionary handler for additions. It forwards the new key and text to the service in its
        /// own transaction and returns the id the service reports.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args) {
            long nSAI = -1;
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                // Key and value arrive as object and are cast to int and string; values of other
                // types throw InvalidCastException before the service is called.
                nSAI = this.GetChannel().CommentsAdd2_Long(this.OID_Long, ((int)(args.Key)), ((string)(args.Value)));
                transactionScope0.Commit();
            }
            return nSAI;
        }
        
        /// <summary>
        /// Dictionary handler for removals. It tells the service to drop the key and returns -1 in
        /// every case.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args) {
            long nSAI = -1;
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                this.GetChannel().CommentsRemove_Long(this.OID_Long, ((int)(args.Key)));
                transactionScope0.Commit();
            }
            return nSAI;
        }
        
        /// <summary>
        /// Dictionary handler for clearing. It clears the comments on the service and returns -1.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args) {
            long nSAI = -1;
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                this.GetChannel().CommentsClear_Long(this.OID_Long);
                transactionScope0.Commit();
            }
            return nSAI;
        }
        
        /// <summary>
        /// List handler for additions. It checks the link's session against this object, then sends
        /// the link's OID to the service.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args) {
            long nSAI = -1;
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                // Runs before the service call, inside the transaction, so if the check throws,
                // the service is never asked to add the link.
                ValidateObjectSessionInstances(((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)(args.Item))); 
                this.GetChannel().ExternalLinksAdd_Long(this.OID_Long, new long?(((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)(args.Item)).OID_Long));
                transactionScope0.Commit();
            }
            return nSAI;
        }
        
        /// <summary>
        /// List handler for removals. The service removes by position, so the index is looked up in
        /// ExternalLinks at the moment the handler runs.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args) {
            long nSAI = -1;
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                this.GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf(((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)(args.Item))));
                transactionScope0.Commit();
            }
            return nSAI;
        }
        
        /// <summary>
        /// List handler for clearing. It clears all links on the service for this object's OID.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args) {
            long nSAI = -1;
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                this.GetChannel().ExternalLinksClear_Long(this.OID_Long);
                transactionScope0.Commit();
            }
            return nSAI;
        }
        
        /// <summary>
        /// List handler for swaps. Value1 and Value2 are passed to the service unchanged.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args) {
            long nSAI = -1;
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                this.GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                transactionScope0.Commit();
            }
            return nSAI;
        }
        
        /// <summary>
        /// List handler for moves. Value1 and Value2 are forwarded unchanged to the service's move
        /// call.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args) {
            long nSAI = -1;
            using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                this.GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                transactionScope0.Commit();
            }
            return nSAI;
        }
        
        /// <summary>
        /// Base type of this support pin type. The getter reads the cache; the setter writes
        /// through the service with rollback support.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined)]
        [Documentation("Base ResourceID, System resource identifier for an original nozzle type (e.g., 412 PP)  or" +
            " an original feeder type or support pin type on which a user-defined nozzle or a" +
            " user-defined feeder is based.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ResourceIDs BaseTypeID {
            get {
                return this._fieldBaseTypeID;
            }
            set {
                // Resource objects are read-only through this setter: it logs a warning and
                // returns without touching the service or the field.
                if ((this.IsResourceObject == true)) {
                    Logger.DoLog("SupportPinType.BaseTypeID: Calling setter on a Resource object will just return. Please adjus" +
                            "t the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // An equal value causes no round trip and no rollback entry.
                if (this._fieldBaseTypeID.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                    int nAttempt = 0;
                    for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                            }
                            else {
                                // Order matters: the service call comes first, then the rollback
                                // record of the old value, then the field. If the service call
                                // throws, the field keeps its old value and nothing is recorded.
                                this.GetChannel().set_BaseTypeID_Int_Long(this.OID_Long, ((int)(value)));
                                RollbackManager.Set(this._fieldBaseTypeID, PropertyId.SupportPinType_BaseTypeID, this);
                                this._fieldBaseTypeID = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex) {
                            Logger.DoLog("SupportPinType:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope0.Commit();
                }
            }
        }
        
        [Documentation("Color which will be used to draw the support pin type.")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color {
            // Returns the cached colour; nothing is fetched from the service.
            get {
                return this._fieldColor;
            }
            set {
                if ((this.IsResourceObject == true)) {
                    Logger.DoLog("SupportPinType.Color: Calling setter on a Resource object will just return. Please " +
                            "adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Color.Equals compares the name state as well as ARGB, so Color.Red and
                // Color.FromArgb(255, 255, 0, 0) are not equal here. Setting one over the other
                // still goes to the service.
                if (this._fieldColor.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                    int nAttempt = 0;
                    for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                            }
                            else {
                                // The colour struct is sent as it is; the rollback entry below
                                // keeps the old struct value.
                                this.GetChannel().set_Color_Long(this.OID_Long, value);
                                RollbackManager.Set(this._fieldColor, PropertyId.SupportPinType_Color, this);
                                this._fieldColor = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex) {
                            Logger.DoLog("SupportPinType:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope0.Commit();
                }
            }
        }
        
        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, (int)(1), ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, (int)(1), ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments {
            // Returns the live dictionary proxy, which is null before the first LoadData. On
            // non-resource objects, edits made through it reach the service through the handlers
            // wired in LoadData.
            get {
                return this._fieldComments;
            }
        }
        
        [RangeValue((uint)(0), (uint)(1000))]
        [DefaultValue(2)]
        [Documentation("Describes the default value of the tolerance radius of a pin position.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double DefaultRadiusTolerance {
            // Reads the cached tolerance; the default of 2 applies until a load replaces it.
            get {
                return this._fieldDefaultRadiusTolerance;
            }
            set {
                if ((this.IsResourceObject == true)) {
                    Logger.DoLog("SupportPinType.DefaultRadiusTolerance: Calling setter on a Resource object will just" +
                            " return. Please adjust the client code to check if IsResourceObject before mak" +
                            "ing calls.", Logger.LogLevel.Warn);
                    return;
                }
                // double.Equals treats NaN as equal to NaN, so setting NaN twice sends it only
                // once. 0.0 and -0.0 also compare equal and skip the call.
                if (this._fieldDefaultRadiusTolerance.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                    int nAttempt = 0;
                    for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                            }
                            else {
                                // Same service-then-rollback-then-field order as the other
                                // setters; the cast to double changes nothing.
                                this.GetChannel().set_DefaultRadiusTolerance_Long(this.OID_Long, ((double)(value)));
                                RollbackManager.Set(this._fieldDefaultRadiusTolerance, PropertyId.SupportPinType_DefaultRadiusTolerance, this);
                                this._fieldDefaultRadiusTolerance = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex) {
                            Logger.DoLog("SupportPinType:double DefaultRadiusTolerance: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope0.Commit();
                }
            }
        }
        
        [RangeValue((uint)(0), (uint)(1000))]
        [DefaultValue(1)]
        [Documentation("Describes minimum positioning accuracy of a pin.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MinimumRadiusAccuracy {
            // Reads the cached accuracy; it is 1 until a load replaces it.
            get {
                return this._fieldMinimumRadiusAccuracy;
            }
            set {
                if ((this.IsResourceObject == true)) {
                    Logger.DoLog("SupportPinType.MinimumRadiusAccuracy: Calling setter on a Resource object will just" +
                            " return. Please adjust the client code to check if IsResourceObject before mak" +
                            "ing calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Same equality rule as the tolerance setter: an equal double returns without a
                // service call or rollback entry.
                if (this._fieldMinimumRadiusAccuracy.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                    int nAttempt = 0;
                    for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                            }
                            else {
                                // The service call goes first; if it throws, the cached accuracy
                                // and the rollback state stay unchanged.
                                this.GetChannel().set_MinimumRadiusAccuracy_Long(this.OID_Long, ((double)(value)));
                                RollbackManager.Set(this._fieldMinimumRadiusAccuracy, PropertyId.SupportPinType_MinimumRadiusAccuracy, this);
                                this._fieldMinimumRadiusAccuracy = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex) {
                            Logger.DoLog("SupportPinType:double MinimumRadiusAccuracy: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope0.Commit();
                }
            }
        }
        
        /// <summary>
        /// Read-only. The outline is replaced only by LoadData and by create or update
        /// notifications, and cleared only by LoadData or a delete notification.
        /// </summary>
        [Documentation("The interfering rotation symmetric outline of the support pin type. Important for the calculat" +
            "ion of collisions between support pins and components on the board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricOutline RotationSymetricalOutline {
            get {
                return this._fieldRotationSymetricalOutline;
            }
        }
        
        [DefaultValue(((int)(0)))]
        [Documentation("The device Id of the support pin, that is used on the station software")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int StationDeviceId {
            // Reads the cached device id; it is 0 until loaded.
            get {
                return this._fieldStationDeviceId;
            }
            set {
                if ((this.IsResourceObject == true)) {
                    Logger.DoLog("SupportPinType.StationDeviceId: Calling setter on a Resource object will just return" +
                            ". Please adjust the client code to check if IsResourceObject before making cal" +
                            "ls.", Logger.LogLevel.Warn);
                    return;
                }
                // Plain int comparison; an unchanged id skips the service call.
                if (this._fieldStationDeviceId.Equals(value)) {
                    return;
                }
                using (TransactionScope transactionScope0 = new TransactionScope(this.SessionInstance)) {
                    int nAttempt = 0;
                    for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                            }
                            else {
                                // The int goes to the service as given, and the old id is recorded
                                // for rollback before the field changes.
                                this.GetChannel().set_StationDeviceId_Long(this.OID_Long, value);
                                RollbackManager.Set(this._fieldStationDeviceId, PropertyId.SupportPinType_StationDeviceId, this);
                                this._fieldStationDeviceId = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                        }
                        catch (Exception ex) {
                            Logger.DoLog("SupportPinType:int StationDeviceId: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope0.Commit();
                }
            }
        }
        
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, (int)(1), ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks {
            // Returns the live list proxy, which is null before the first LoadData. On
            // non-resource objects, list operations reach the service through the five list
            // handlers.
            get {
                return this._fieldExternalLinks;
            }
        }
        
        /// <summary>
        /// Not cached: every read is a service round trip through the retry loop. false is returned
        /// when no attempt completes the call.
        /// </summary>
        [Model(false)]
        public bool IsCustomObject {
            get {
                bool retVal = false;
                int nAttempt = 0;
                for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                        }
                        else {
                            retVal = this.GetChannel().get_IsCustomObject_Long(this.OID_Long);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("SupportPinType:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
        }
        
        [Model(false)]
        public ResourceIDs BaseResourceObjectId {
            get {
                // Undefined is returned when the loop ends without a successful call.
                ResourceIDs retVal = ResourceIDs.Undefined;
                int nAttempt = 0;
                for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                        }
                        else {
                            // The service returns an int that is cast to the enum; numbers without
                            // a named member pass through unchanged.
                            retVal = ((ResourceIDs)(this.GetChannel().get_BaseResourceObjectId_Int_Long(this.OID_Long)));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("SupportPinType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
        }
        
        [Model(false)]
        public double PinTipRadius {
            // Not cached; each read asks the service through the retry loop. 0 is returned if no
            // attempt completes.
            get {
                double retVal = 0;
                int nAttempt = 0;
                for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                        }
                        else {
                            retVal = this.GetChannel().get_PinTipRadius_Long(this.OID_Long);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("SupportPinType:double PinTipRadius: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
        }
        
        [Model(false)]
        public double MaximumInterferingRadius {
            // Not cached either; the value comes from the service on every read, with 0 as the
            // result when the loop runs out.
            get {
                double retVal = 0;
                int nAttempt = 0;
                for (; (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts); nAttempt = (nAttempt + 1)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false))) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
                        }
                        else {
                            retVal = this.GetChannel().get_MaximumInterferingRadius_Long(this.OID_Long);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("SupportPinType:double MaximumInterferingRadius: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
        }
        
        /// <summary>
        /// The channel is looked up by interface name for this object's session on every call, so a
        /// proxy always uses its own session's channel.
        /// </summary>
        private ISupportPinType GetChannel() {
            return SessionManager.GetChannel<ISupportPinType>("ISupportPinType", this.SessionInstance);
        }
        
        /// <summary>
        /// Gives callers the same typed channel the proxy itself uses.
        /// </summary>
        object IProxy.GetProxy() {
            return this.GetChannel();
        }
        
        /// <summary>
        /// Routes a sub-object creation to the child named by its association id. Unknown ids go to
        /// the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
            switch (((AssociationId)(notificationCreate.AID_Int))) {
                case AssociationId.SupportPinType_m_spComments:
                    this._fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.SupportPinType_m_spRotationSymetricalOutline:
                    // An outline with a non-zero OID is kept, and the notification is ignored. A
                    // missing outline, or one with OID 0, is replaced by the instance the helper
                    // gets or creates from the notification.
                    if (((this._fieldRotationSymetricalOutline != null) 
                                && (this._fieldRotationSymetricalOutline.OID_Long != 0))) {
                    }
                    else {
                        this._fieldRotationSymetricalOutline = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricOutline>(this.SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.SupportPinType_m_spExternalLinks:
                    this._fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// Offers the deleted OID to each child in a fixed order (comments, then outline, then
        /// links) and stops at the first one that claims it; the custom hook decides otherwise.
        /// Both collections are used without null checks, so LoadData must have run.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            if (this._fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            else {
                if (((this._fieldRotationSymetricalOutline != null) 
                            && (this._fieldRotationSymetricalOutline.OID_Long == nDeleteSubObjectOid))) {
                    // When there is a named server parent, the outline is also removed from its
                    // sub-objects before the reference is dropped.
                    if ((this.ServerParentNamed != null)) {
                        this.ServerParentNamed.RemoveSubObject(this._fieldRotationSymetricalOutline);
                    }
                    this._fieldRotationSymetricalOutline = null;
                    return true;
                }
                if (this._fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                    return true;
                }
            }
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies each packet by property id. SetVersionAndUpdate gets the property id, the
        /// packet's version, the field by ref and the cast new value.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets) {
                int nNotificationVersion = updatePacket.Version;
                switch (((PropertyId)(updatePacket.PropertyId_Int))) {
                    case PropertyId.SupportPinType_BaseTypeID:
                        this.SetVersionAndUpdate<ResourceIDs>(PropertyId.SupportPinType_BaseTypeID, nNotificationVersion, ref this._fieldBaseTypeID, ((ResourceIDs)(updatePacket.NewValue)));
                        break;
                    case PropertyId.SupportPinType_Color:
                        // Colour is assigned from ColorValue directly, without the version call
                        // used for the other properties.
                        this._fieldColor = updatePacket.ColorValue;
                        break;
                    case PropertyId.SupportPinType_DefaultRadiusTolerance:
                        this.SetVersionAndUpdate<double>(PropertyId.SupportPinType_DefaultRadiusTolerance, nNotificationVersion, ref this._fieldDefaultRadiusTolerance, ((double)(updatePacket.NewValue)));
                        break;
                    case PropertyId.SupportPinType_MinimumRadiusAccuracy:
                        this.SetVersionAndUpdate<double>(PropertyId.SupportPinType_MinimumRadiusAccuracy, nNotificationVersion, ref this._fieldMinimumRadiusAccuracy, ((double)(updatePacket.NewValue)));
                        break;
                    case PropertyId.SupportPinType_RotationSymetricalOutline:
                        // The packet's value is cast to the outline proxy type; a value of another
                        // type throws InvalidCastException.
                        this.SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricOutline>(PropertyId.SupportPinType_RotationSymetricalOutline, nNotificationVersion, ref this._fieldRotationSymetricalOutline, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.RotationSymetricOutline)(updatePacket.NewValue)));
                        break;
                    case PropertyId.SupportPinType_StationDeviceId:
                        this.SetVersionAndUpdate<int>(PropertyId.SupportPinType_StationDeviceId, nNotificationVersion, ref this._fieldStationDeviceId, ((int)(updatePacket.NewValue)));
                        break;
                    default:
                        // Property ids not handled here go to the custom hook one packet at a
                        // time.
                        this.OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            return this.FindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Delegates to InternalFindObject and logs the result. The finally block runs even when an
        /// exception is leaving, and then logs "did not find" because retVal is still null.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            try {
                retVal = this.InternalFindObject(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("SupportPinType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((retVal != null)) {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this.ToString());
                }
                else {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
            return retVal;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            return this.FindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Deep search wrapper around InternalFindObjectDeep, with the same debug start log and a
        /// result log in finally.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            try {
                retVal = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("SupportPinType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((retVal != null)) {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this.ToString());
                }
                else {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Fills dictServerObjects through InternalGetChildServerObjects. A null dictionary is
        /// rejected before anything is logged or visited.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            if ((dictServerObjects == null)) {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("SupportPinType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                // Logs the dictionary's count in every case, including after an exception, so the
                // count can include entries added before a failure.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Collects sub-objects into childObjects through InternalGetChildSubObjects. A null list
        /// throws ArgumentNullException first.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if ((childObjects == null)) {
                throw new ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("SupportPinType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return this.FindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Server-object search wrapper; logging matches FindObject, including the "did not find"
        /// line when an exception leaves.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            try {
                retVal = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex) {
                Logger.DoLog("SupportPinType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((retVal != null)) {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this.ToString());
                }
                else {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
            return retVal;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return this.IsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Wrapper around InternalIsReferencedInHierarchy. The finally block logs retVal, which is
        /// still false if the internal call threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            bool retVal = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            try {
                retVal = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("SupportPinType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.ToString());
            }
            return retVal;
        }
        
        /// <summary>
        /// Reads only the first property of the operation. The stored value becomes the field
        /// value, and the field's previous value is written back into the operation, so applying it
        /// again swaps back. Example: field 5, stored 3 → the field becomes 3 and the operation now
        /// holds 5.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            UndoProperty property = operation[0];
            PropertyId propertyId = property.Id;
            object val = property.Value;
            switch (propertyId) {
                case PropertyId.SupportPinType_BaseTypeID:
                    Logger.DoLog((((((("Object [" + this.ObjectTypeName)
                                + ("] OID [" + this.OID_Long)) 
                                + ("] PropertyId [" + propertyId)) 
                                + ("] Value ] [" + this._fieldBaseTypeID)) 
                                + ("] Orig Value = [" + val)) 
                                + "]."), "Undo");
                    object tmp_SupportPinType_BaseTypeID = this._fieldBaseTypeID;
                    // The stored value is unboxed to the property's type; a value of another type
                    // throws InvalidCastException before the field changes.
                    this._fieldBaseTypeID = ((ResourceIDs)(val));
                    val = tmp_SupportPinType_BaseTypeID;
                    break;
                case PropertyId.SupportPinType_Color:
                    Logger.DoLog((((((("Object [" + this.ObjectTypeName)
                                + ("] OID [" + this.OID_Long)) 
                                + ("] PropertyId [" + propertyId)) 
                                + ("] Value ] [" + this._fieldColor)) 
                                + ("] Orig Value = [" + val)) 
                                + "]."), "Undo");
                    object tmp_SupportPinType_Color = this._fieldColor;
                    this._fieldColor = ((System.Drawing.Color)(val));
                    val = tmp_SupportPinType_Color;
                    break;
                case PropertyId.SupportPinType_DefaultRadiusTolerance:
                    Logger.DoLog((((((("Object [" + this.ObjectTypeName)
                                + ("] OID [" + this.OID_Long)) 
                                + ("] PropertyId [" + propertyId)) 
                                + ("] Value ] [" + this._fieldDefaultRadiusTolerance)) 
                                + ("] Orig Value = [" + val)) 
                                + "]."), "Undo");
                    object tmp_SupportPinType_DefaultRadiusTolerance = this._fieldDefaultRadiusTolerance;
                    // val must be a boxed double. A boxed int, for example, throws
                    // InvalidCastException here and leaves the field unchanged.
                    this._fieldDefaultRadiusTolerance = ((double)(val));
                    val = tmp_SupportPinType_DefaultRadiusTolerance;
                    break;
                case PropertyId.SupportPinType_MinimumRadiusAccuracy:
                    Logger.DoLog((((((("Object [" + this.ObjectTypeName)
                                + ("] OID [" + this.OID_Long)) 
                                + ("] PropertyId [" + propertyId)) 
                                + ("] Value ] [" + this._fieldMinimumRadiusAccuracy)) 
                                + ("] Orig Value = [" + val)) 
                                + "]."), "Undo");
                    object tmp_SupportPinType_MinimumRadiusAccuracy = this._fieldMinimumRadiusAccuracy;
                    this._fieldMinimumRadiusAccuracy = ((double)(val));
                    val = tmp_SupportPinType_MinimumRadiusAccuracy;
                    break;
                case PropertyId.SupportPinType_StationDeviceId:
                    Logger.DoLog((((((("Object [" + this.ObjectTypeName)
                                + ("] OID [" + this.OID_Long)) 
                                + ("] PropertyId [" + propertyId)) 
                                + ("] Value ] [" + this._fieldStationDeviceId)) 
                                + ("] Orig Value = [" + val)) 
                                + "]."), "Undo");
                    object tmp_SupportPinType_StationDeviceId = this._fieldStationDeviceId;
                    // The stored value must be a boxed int for this unboxing to succeed.
                    this._fieldStationDeviceId = ((int)(val));
                    val = tmp_SupportPinType_StationDeviceId;
                    break;
                default:
                    // Property ids without a case go to OnCustomUndo, and its return value is what
                    // gets written back into the operation.
                    val = this.OnCustomUndo(propertyId, val);
                    break;
            }
            // Writing the swapped value back is what lets a later Undo of the same operation
            // restore the current value.
            property.Value = val;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) {
            return this.InternalFindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Matches this object's own OID first, then leaves the search to the base class's
        /// InternalFindSubObject.
        /// </summary>
        public override IObject InternalFindObject(long nOid) {
            try {
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                return this.InternalFindSubObject(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("SupportPinType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) {
            return this.InternalFindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Searches this object, then each child in order: the child's own OID, then the child's
        /// subtree. Comments come first, then the outline, then the links, and the hook is last.
        /// The first hit wins, so the order decides which object is returned if OIDs repeat.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid) {
            try {
                IObject tmpObject;
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                if ((this._fieldComments != null)) {
                    if ((this._fieldComments.OID_Long == nOid)) {
                        return this._fieldComments;
                    }
                    tmpObject = ((InternalIObject)(this._fieldComments)).InternalFindObjectDeep(nOid);
                    if ((tmpObject != null)) {
                        return tmpObject;
                    }
                }
                if ((this._fieldRotationSymetricalOutline != null)) {
                    if ((this._fieldRotationSymetricalOutline.OID_Long == nOid)) {
                        return this._fieldRotationSymetricalOutline;
                    }
                    tmpObject = ((InternalIObject)(this._fieldRotationSymetricalOutline)).InternalFindObjectDeep(nOid);
                    if ((tmpObject != null)) {
                        return tmpObject;
                    }
                }
                if ((this._fieldExternalLinks != null)) {
                    if ((this._fieldExternalLinks.OID_Long == nOid)) {
                        return this._fieldExternalLinks;
                    }
                    tmpObject = ((InternalIObject)(this._fieldExternalLinks)).InternalFindObjectDeep(nOid);
                    if ((tmpObject != null)) {
                        return tmpObject;
                    }
                }
                tmpObject = this.OnInternalFindObjectDeep(nOid);
                return tmpObject;
            }
            catch (Exception ex) {
                Logger.DoLog("SupportPinType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) {
            return this.InternalFindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Unlike the deep search, children's own OIDs are not compared here. Each child's
        /// InternalFindServerObject decides whether it or something below it matches.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId) {
            try {
                IObject tmpObject;
                if ((this.OID_Long == nServerObjectId)) {
                    return this;
                }
                if ((this._fieldComments != null)) {
                    tmpObject = ((InternalIObject)(this._fieldComments)).InternalFindServerObject(nServerObjectId);
                    if ((tmpObject != null)) {
                        return tmpObject;
                    }
                }
                if ((this._fieldRotationSymetricalOutline != null)) {
                    tmpObject = ((InternalIObject)(this._fieldRotationSymetricalOutline)).InternalFindServerObject(nServerObjectId);
                    if ((tmpObject != null)) {
                        return tmpObject;
                    }
                }
                if ((this._fieldExternalLinks != null)) {
                    tmpObject = ((InternalIObject)(this._fieldExternalLinks)).InternalFindServerObject(nServerObjectId);
                    if ((tmpObject != null)) {
                        return tmpObject;
                    }
                }
                tmpObject = this.OnInternalFindServerObject(nServerObjectId);
                return tmpObject;
            }
            catch (Exception ex) {
                Logger.DoLog("SupportPinType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// nHierarchyLevel is raised once before children are visited, so at level 0 each child
        /// receives 1. Resource children are skipped, and the hook gets the same raised level.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                nHierarchyLevel++;
                if (((this._fieldComments != null) 
                            && (this._fieldComments.IsResourceObject == false))) {
                    ((InternalIObject)(this._fieldComments)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldRotationSymetricalOutline != null) 
                            && (this._fieldRotationSymetricalOutline.IsResourceObject == false))) {
                    ((InternalIObject)(this._fieldRotationSymetricalOutline)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldExternalLinks != null) 
                            && (this._fieldExternalLinks.IsResourceObject == false))) {
                    ((InternalIObject)(this._fieldExternalLinks)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("SupportPinType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Gathers sub-objects only from children that are neither resource nor named objects, in
        /// the fixed order comments, outline, links, then the hook.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                if (((this._fieldComments != null) 
                            && ((this._fieldComments.IsResourceObject == false) 
                            && (this._fieldComments.IsNamedObject == false)))) {
                    ((InternalIObject)(this._fieldComments)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldRotationSymetricalOutline != null) 
                            && ((this._fieldRotationSymetricalOutline.IsResourceObject == false) 
                            && (this._fieldRotationSymetricalOutline.IsNamedObject == false)))) {
                    ((InternalIObject)(this._fieldRotationSymetricalOutline)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldExternalLinks != null) 
                            && ((this._fieldExternalLinks.IsResourceObject == false) 
                            && (this._fieldExternalLinks.IsNamedObject == false)))) {
                    ((InternalIObject)(this._fieldExternalLinks)).InternalGetChildSubObjects(childObjects);
                }
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("SupportPinType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return this.InternalIsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Boolean counterpart of the deep search. It checks this OID, then each child's own OID
        /// and subtree in the same order, and finally asks the hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if ((this.OID_Long == nOid)) {
                    return true;
                }
                if ((this._fieldComments != null)) {
                    if ((this._fieldComments.OID_Long == nOid)) {
                        return true;
                    }
                    if (((InternalIObject)(this._fieldComments)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldRotationSymetricalOutline != null)) {
                    if ((this._fieldRotationSymetricalOutline.OID_Long == nOid)) {
                        return true;
                    }
                    if (((InternalIObject)(this._fieldRotationSymetricalOutline)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldExternalLinks != null)) {
                    if ((this._fieldExternalLinks.OID_Long == nOid)) {
                        return true;
                    }
                    if (((InternalIObject)(this._fieldExternalLinks)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("SupportPinType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
