/*
 * Keeps a client-side proxy of one server-held support pin type in step with the server.
 * Constructors, Load and Reload fetch a data record through the ISupportPinType channel, and
 * LoadData copies it into scalar fields, two collection proxies and a composite outline. Property
 * setters send each edit to the server first, then record the old value with RollbackManager so
 * IUndo.Undo can swap it back; the collection handlers forward adds, removes, clears, swaps and
 * moves. Server create, delete and update notifications are routed to the matching field or child,
 * and the Find and GetChild methods walk the same three children in a fixed order. Instance server
 * calls run while holding LockObject; constructors, setters and most reads also wrap them in a
 * retry loop bounded by the session's MaxNumberOfRetryAttempts, and writes add a TransactionScope.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml.Serialization;
    using SIServiceModel = System.ServiceModel;
    using SupportPinTypeData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinType;
    using NamedObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase;
    using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
    using RotationSymetricOutlineData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RotationSymetricOutline;
    using ExternalLinkData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;

    #region SupportPinType
    /// <summary>
    /// Sealed proxy whose state mirrors one server record, with LockObject from the base class
    /// serializing loads and server calls on an instance. It is serializable, and
    /// IDeserializationCallback lets a deserialized copy be attached to the session set aside for
    /// deserialization once the whole graph has been read.
    /// </summary>
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Serializable()]
    public sealed class SupportPinType : ServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        /// <summary>
        /// Held as the enum locally but sent and received as an int (BaseTypeID_Int on load,
        /// set_BaseTypeID_Int_Long on write), so whatever int the server sends is cast as is, even
        /// one with no named member.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs _fieldBaseTypeID;
        /// <summary>
        /// Compared with Color.Equals in the setter, so only a value that Equals rejects causes a
        /// server call.
        /// </summary>
        private Color _fieldColor;
        /// <summary>
        /// Created by the first LoadData and reused afterwards; later loads merge records into the
        /// same instance, so a reference a caller took from Comments stays the live dictionary.
        /// Null until the first load.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Set to null when loaded data has no outline; reloaded in place when the incoming outline
        /// has the same OID and object type, otherwise replaced by the instance
        /// GetOrCreateNonserver returns.
        /// </summary>
        private RotationSymetricOutline _fieldRotationSymetricalOutline;
        private int _fieldStationDeviceId;
        /// <summary>
        /// Same lifetime as _fieldComments: built once by the first LoadData, then synchronized in
        /// place on every later load.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// Initial 2 matches the DefaultValue attribute of DefaultRadiusTolerance; LoadData always
        /// overwrites it with the server's value, so it is only visible before the first load
        /// completes.
        /// </summary>
        private double _fieldDefaultRadiusTolerance = 2d;
        /// <summary>
        /// Initial 1 matches the DefaultValue attribute of MinimumRadiusAccuracy and is likewise
        /// overwritten by the first LoadData.
        /// </summary>
        private double _fieldMinimumRadiusAccuracy = 1d;

        #region Constructors

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use <code>SupportPinType(ProxyArch.Session session)</code> if you are connecting to more than one adapter.
        /// </summary>
        /// <exception cref="System.TimeoutException">The service did not respond within the standard time interval.</exception>         
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType() {
            // Creation runs in one TransactionScope: the server creates the record, LoadData turns
            // the returned data into this proxy's state, and Commit is reached only if the retry
            // loop ends without an exception. A rethrown error leaves the using block and disposes
            // the scope without Commit.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                // The counter is handed by ref to the two helpers; the loop ends only through
                // break after a successful load, through a rethrow, or when the counter reaches
                // the session's MaxNumberOfRetryAttempts.
                int nCountServiceRetries = 0;
                // The lock is held across all attempts, so no other thread can load or write this
                // instance while it is only partly built.
                lock (this.LockObject) {
                    while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // When the service is marked dead and the session is not initializing,
                            // this pass only runs the liveness check and creates nothing; the next
                            // pass tries again. While the session is initializing the create call
                            // is attempted even though IsServiceAlive is false.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                            } else {
                                // No folder is given, so the record is created in the session's
                                // temporary folder for SupportPinType objects, addressed by that
                                // folder's long OID.
                                long oidTmp = this.SessionInstance.GetTempFolder(ObjectServerType.SupportPinType).OID_Long;
                                // The server returns the new record's data; LoadData sets this
                                // proxy's OID from it, registers the proxy in the session cache
                                // and fills every field and child.
                                this.LoadData(this.GetChannel().CreateFromFolder_Long(oidTmp));
                                // A successful round trip marks the service alive for the whole
                                // session, so other proxies on it skip the liveness check on their
                                // next call.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (CommunicationException ex) {
                            // Communication faults are retried: the helper receives the shared
                            // counter and the session, then continue starts the next pass of the
                            // loop.
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException ex) {
                            // Socket errors are treated exactly like communication faults and
                            // retried the same way.
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (Exception ex) {
                            // Any other exception is logged and rethrown unchanged, which ends
                            // construction; no further attempt is made.
                            Logger.DoLog("SupportPinType(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use <code>SupportPinType(ProxyBiz.Folder folder, ProxyArch.Session session)</code> if you are connecting to more than one adapter.
        /// </summary>
        /// <exception cref="System.TimeoutException">The service did not respond within the standard time interval.</exception>         
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType(Folder folder) {
            // Same flow as the parameterless constructor, but the record is created directly in
            // the given folder. folder.OID_Long is read inside the try, so a null folder raises
            // NullReferenceException there, which the general catch logs and rethrows.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                int nCountServiceRetries = 0;
                lock (this.LockObject) {
                    while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                            } else {
                                this.LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (Exception ex) {
                            Logger.DoLog("SupportPinType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use <code>SupportPinType(string strName,string strUserText, ProxyArch.Session session)</code> if you are connecting to more than one adapter.
        /// </summary>
        /// <exception cref="System.TimeoutException">The service did not respond within the standard time interval.</exception>         
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType(string strName, string strUserText) {
            // Same flow; the server gives the new record the supplied name and user text and
            // places it in the temporary folder for this type.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                int nCountServiceRetries = 0;
                lock (this.LockObject) {
                    while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                            } else {
                                long oidTmp = this.SessionInstance.GetTempFolder(ObjectServerType.SupportPinType).OID_Long;
                                this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(oidTmp, strName, strUserText));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (Exception ex) {
                            Logger.DoLog("SupportPinType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use <code>SupportPinType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)</code> if you are connecting to more than one adapter.
        /// </summary>
        /// <exception cref="System.TimeoutException">The service did not respond within the standard time interval.</exception>         
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType(Folder folder, string strName, string strUserText) {
            // Combines both variants: a record with name and user text created directly in the
            // given folder.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                int nCountServiceRetries = 0;
                lock (this.LockObject) {
                    while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                            } else {
                                this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (Exception ex) {
                            Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use <code>SupportPinType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)</code> if you are connecting to more than one adapter.
        /// </summary>
        /// <exception cref="System.TimeoutException">The service did not respond within the standard time interval.</exception>         
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SupportPinType(Folder folder, string strName) {
            // Name only, no user text, created in the given folder through
            // CreateFromFolderWithName_Long.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                int nCountServiceRetries = 0;
                lock (this.LockObject) {
                    while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                            } else {
                                this.LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (Exception ex) {
                            Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// Constructor (without OID, with Session). Creates new instance.
        /// </summary>
        /// <exception cref="System.TimeoutException">The service did not respond within the standard time interval.</exception>         
        public SupportPinType(Session session) : 
                base(session) {
            // Session-bound form of the parameterless constructor: base(session) sets
            // SessionInstance before this body runs, so the loop, the temporary folder lookup and
            // the channel all use the caller's session rather than the one the base's
            // parameterless constructor supplies to the obsolete overloads.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                int nCountServiceRetries = 0;
                lock (this.LockObject) {
                    while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                            } else {
                                long oidTmp = this.SessionInstance.GetTempFolder(ObjectServerType.SupportPinType).OID_Long;
                                this.LoadData(this.GetChannel().CreateFromFolder_Long(oidTmp));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (Exception ex) {
                            Logger.DoLog("SupportPinType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// Constructor (without OID, with Folder, with Session). Creates new instance 
        /// and moves it into the specified folder.
        /// </summary>
        /// <exception cref="System.TimeoutException">The service did not respond within the standard time interval.</exception>         
        public SupportPinType(Folder folder, Session session) : 
                base(session) {
            // Session-bound, folder-placed creation; the folder's OID is passed straight to
            // CreateFromFolder_Long.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                int nCountServiceRetries = 0;
                lock (this.LockObject) {
                    while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                            } else {
                                this.LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (Exception ex) {
                            Logger.DoLog("SupportPinType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// Constructor (without OID, with Name/UserText, with Session). Creates new instance.
        /// </summary>
        /// <exception cref="System.TimeoutException">The service did not respond within the standard time interval.</exception>         
        public SupportPinType(string strName, string strUserText, Session session) : 
                base(session) {
            // Session-bound creation with name and user text in the session's temporary folder for
            // SupportPinType.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                int nCountServiceRetries = 0;
                lock (this.LockObject) {
                    while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                            } else {
                                long oidTmp = this.SessionInstance.GetTempFolder(ObjectServerType.SupportPinType).OID_Long;
                                this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(oidTmp, strName, strUserText));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (Exception ex) {
                            Logger.DoLog("SupportPinType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// Constructor (without OID, with Name/UserText, with Folder, with Session). Creates new instance 
        /// and moves it into the specified folder.
        /// </summary>
        /// <exception cref="System.TimeoutException">The service did not respond within the standard time interval.</exception>         
        public SupportPinType(Folder folder, string strName, string strUserText, Session session) : 
                base(session) {
            // Session-bound creation with name and user text in the given folder.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                int nCountServiceRetries = 0;
                lock (this.LockObject) {
                    while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                            } else {
                                this.LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (Exception ex) {
                            Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
        /// <summary>
        /// Constructor (without OID, with Name, with Folder, with Session). Creates new instance 
        /// and moves it into the specified folder.
        /// </summary>
        /// <exception cref="System.TimeoutException">The service did not respond within the standard time interval.</exception>         
        public SupportPinType(Folder folder, string strName, Session session) : 
                base(session) {
            // Session-bound creation with a name only, in the given folder.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                int nCountServiceRetries = 0;
                lock (this.LockObject) {
                    while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                            } else {
                                this.LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                            continue;
                        } catch (Exception ex) {
                            Logger.DoLog("SupportPinType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                ts.Commit();
            }
        }
            #endregion Constructors

        /// <summary>
        /// Wraps an existing record by OID; loading uses the shared retry pattern but no
        /// TransactionScope, because nothing is written.
        /// </summary>
        internal SupportPinType(long nOid, Session session) : 
                base(session) {
            this.Load(nOid);
        }
        
        /// <summary>
        /// Wraps an existing record looked up by path string through LoadNi.
        /// </summary>
        internal SupportPinType(string strPath, Session session) : 
                base(session) {
            this.Load(strPath);
        }
        
        /// <summary>
        /// Wraps data already fetched, with no server call; LoadObjects uses this for each record
        /// of a batch.
        /// </summary>
        internal SupportPinType(SupportPinTypeData data, Session session) : 
                base(session) {
            this.LoadData(data);
        }
        
        /// <summary>
        /// Uses a direct cast, so data of any other type throws InvalidCastException here, unlike
        /// LoadDataFromBase, which ignores a mismatch.
        /// </summary>
        internal SupportPinType(NamedObjectBaseData data, Session session) : 
                base(session) {
            this.LoadData((SupportPinTypeData)data);
        }
        
        /// <summary>
        /// Returns proxies for the given OIDs, serving cached ones first and fetching the rest in
        /// one LoadMultiple call. The caller's list is modified: cached OIDs are removed from it.
        /// Example: ids [10, 11, 12] with 11 cached leaves the list as [10, 12] and sends one
        /// request for those two; if the server returns null for 12, the result holds 10 and 11
        /// only.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<long, NamedObjectBase> LoadObjects(System.Collections.Generic.List<long> idsOfObjects, Session session) {
            // Sized to the request count before any OIDs are removed, so it has room for a full
            // result.
            System.Collections.Generic.Dictionary<long, NamedObjectBase> listProxyBizObjects = new System.Collections.Generic.Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            System.Collections.Generic.Dictionary<long, SupportPinTypeData> listSupportPinTypeObjects = null;
            int nCountServiceRetries = 0;
            foreach (long processedOid in idsOfObjects) {
                // Only cache entries of this exact proxy type count; an OID cached as another type
                // yields null from the as-cast and stays in the list to be fetched.
                SupportPinType cachedObject = session.ObjectCache.GetServerObject(processedOid) as SupportPinType;
                if (cachedObject != null) {
                    // Dictionary.Add throws ArgumentException if a cached OID appears twice in
                    // idsOfObjects.
                    listProxyBizObjects.Add(processedOid, cachedObject);
                }
            }
            // Removal happens after the scan because the list cannot change while it is being
            // enumerated; List.Remove drops only the first occurrence of each cached OID.
            foreach (System.Collections.Generic.KeyValuePair<long, NamedObjectBase> kvp in listProxyBizObjects) {
                idsOfObjects.Remove(kvp.Key);
            }
            // Every requested object was cached, so no channel is opened and no server call is
            // made.
            if (idsOfObjects.Count == 0) {
                return listProxyBizObjects;
            }
            // Same retry pattern as the instance methods, but keyed to the session argument
            // because no instance exists yet, and no lock is taken.
            while (nCountServiceRetries < session.MaxNumberOfRetryAttempts) {
                try {
                    if (!session.IsServiceAlive && !session.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(session, ref nCountServiceRetries);
                    } else {
                        // The channel comes from SessionManager directly, since GetChannel is an
                        // instance method.
                        listSupportPinTypeObjects = SessionManager.GetChannel<ISupportPinType>("ISupportPinType", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                } catch (CommunicationException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, session);
                    continue;
                } catch (System.Net.Sockets.SocketException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, session);
                    continue;
                } catch (Exception ex) {
                    Logger.DoLog("SupportPinType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            // If no attempt succeeded, the data dictionary is still null and only the cached
            // proxies are returned.
            if (listSupportPinTypeObjects != null) {
                foreach (System.Collections.Generic.KeyValuePair<long, SupportPinTypeData> kvpData in listSupportPinTypeObjects) {
                    // A null value means the server returned no data for that OID; it is left out
                    // of the result rather than wrapped.
                    if(kvpData.Value == null)
                        continue;
                    // The data constructor runs LoadData, which also adds the new proxy to the
                    // session's object cache, so the next LoadObjects for this OID is served from
                    // the cache.
                    SupportPinType obj = new SupportPinType(kvpData.Value, session);
                    listProxyBizObjects.Add(kvpData.Key, obj);
                }
            }
            return listProxyBizObjects;
        }
        
        /// <summary>
        /// Fetches by OID with LoadNi_Long under the lock and the retry loop; called only from the
        /// OID constructor.
        /// </summary>
        private void Load(long nOid) {
            int nCountServiceRetries = 0;
            lock (this.LockObject) {
                while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                        } else {
                            this.LoadData(this.GetChannel().LoadNi_Long(nOid));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                        continue;
                    } catch (System.Net.Sockets.SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                        continue;
                    } catch (Exception ex) {
                        // The message text names an int parameter although the method takes a long
                        // OID.
                        Logger.DoLog("SupportPinType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Path variant of the load, through LoadNi; called only from the path constructor.
        /// </summary>
        private void Load(string strPath) {
            int nCountServiceRetries = 0;
            lock (this.LockObject) {
                while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                        } else {
                            this.LoadData(this.GetChannel().LoadNi(strPath));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                        continue;
                    } catch (System.Net.Sockets.SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                        continue;
                    } catch (Exception ex) {
                        Logger.DoLog("SupportPinType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Base-class entry point: data of another type yields null from the as-cast, so nothing is
        /// loaded and no error is raised.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBaseData data) {
            SupportPinTypeData typedData = data as SupportPinTypeData;
            if (typedData != null) {
                this.LoadData(typedData);
            }
        }
        
        /// <summary>
        /// Copies one server record into this proxy under LockObject. IsLoaded is false while
        /// fields are being replaced and becomes true only after the last step, so an exception
        /// part way leaves it false. Scalars are overwritten; Comments, ExternalLinks and the
        /// outline are created on the first load and merged on later ones, so existing child
        /// objects keep their identity.
        /// </summary>
        internal void LoadData(SupportPinTypeData data) {
            lock (this.LockObject) {
                // Logged before the resource check, so a load that is skipped below still appears
                // in the log.
                Logger.DoLog("Loading SupportPinType with OID: {0}", data.OID_Long);
                // A resource object that has been loaded once is never reloaded: this returns
                // before any field, OID or cache entry is touched.
                if (this.IsLoaded && 
                    this.IsResourceObject) {
                    return;
                }
                this.IsLoaded = false;
                // A negative OID found in the session's MapOids is replaced by its mapped value.
                // Example: data.OID_Long = -5 and MapOids[-5] = 1200 give this proxy OID 1200, and
                // the data object itself now carries 1200. A negative OID with no entry is kept as
                // is.
                if (data.OID_Long < 0 && 
                    this.SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                // The OID has to be final before the cache registration below, which keys the
                // proxy by OID_Long.
                this.SetOid(data.OID_Long);
                // The base class loads its own part of the record after the OID is set and before
                // the type-specific fields.
                base.LoadData(data);
                this.SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);
                // The int from the record is cast to the enum without a check against its named
                // members.
                this._fieldBaseTypeID = ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)(data.BaseTypeID_Int));
                this._fieldColor = data.Color;
                this._fieldDefaultRadiusTolerance = data.DefaultRadiusTolerance;
                this._fieldMinimumRadiusAccuracy = data.MinimumRadiusAccuracy;
                this._fieldStationDeviceId = data.StationDeviceId;
                // First load builds the dictionary proxy. Resource objects get one without an
                // association id and without change handlers, so edits to their comments do not
                // reach the server through this class.
                if (this._fieldComments == null) {
                    List<bool> filterRowValueFlags = new List<bool>();
                    filterRowValueFlags.Add(false);
                    if (this.IsResourceObject) {
                        this._fieldComments = new DictionaryProxy<int, string>(this.SessionInstance, this, false, filterRowValueFlags);
                    } else {
                        // Non-resource objects get the association id and three handlers, so each
                        // add, remove or clear on Comments calls the server through the OnComments
                        // methods.
                        this._fieldComments = new DictionaryProxy<int, string>(this.SessionInstance, this, AssociationId.SupportPinType_m_spComments, false, filterRowValueFlags);
                        this._fieldComments.DictionaryAdding += this.OnCommentsAdding;
                        this._fieldComments.DictionaryRemoving += this.OnCommentsRemoving;
                        this._fieldComments.DictionaryClearing += this.OnCommentsClearing;
                    }
                    // Each record carries a key, the server's collection record id and the text;
                    // all three go to AddInternal so the record id stays linked to its key. A null
                    // record set leaves the new dictionary empty.
                    if (data.Comments_CR_Long != null) {
                        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> dataCacheRecord in data.Comments_CR_Long) {
                            int key = dataCacheRecord.Key;
                            long collectionRecordId = dataCacheRecord.Value.Key;
                            string strVal = dataCacheRecord.Value.Value;
                            this._fieldComments.AddInternal(key, strVal, collectionRecordId);
                        }
                    }
                } else {
                    // Later loads merge. The helper supplies candidate keys for removal; an
                    // incoming record whose key and record id are already present is left alone,
                    // one whose key exists with another record id is removed and re-added, and a
                    // new key is added. Example: local {1: id 10, 2: id 11}, incoming {1: id 10,
                    // 2: id 20}: key 1 stays, key 2 is replaced by the record with id 20.
                    if (data.Comments_CR_Long != null) {
                        System.Collections.Generic.List<int> lstPossibleDataToBeRemovedKey = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref this._fieldComments, data.Comments_CR_Long);
                        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<long, string>> dataCacheRecord in data.Comments_CR_Long) {
                            int key = dataCacheRecord.Key;
                            long collectionRecordId = dataCacheRecord.Value.Key;
                            string strVal = dataCacheRecord.Value.Value;
                            if (!this._fieldComments.ContainsCollectionRecord(key, collectionRecordId)) {
                                if (this._fieldComments.ContainsKey(key)) {
                                    this._fieldComments.RemoveInternal(key);
                                    // A key removed and re-added here is dropped from the
                                    // candidates so the final pass does not delete the fresh
                                    // entry.
                                    lstPossibleDataToBeRemovedKey.Remove(key);
                                }
                                this._fieldComments.AddInternal(key, strVal, collectionRecordId);
                            }
                        }
                        // Whatever candidates remain were not re-added from the incoming data and
                        // are removed locally.
                        foreach (int key in lstPossibleDataToBeRemovedKey) {
                            this._fieldComments.RemoveInternal(key);
                        }
                    } else {
                        // A reload whose data has no comment records empties the dictionary, while
                        // a first load with none merely leaves it empty.
                        this._fieldComments.ClearInternal();
                    }
                }
                // The existing outline is reused only when both its OID and its object type match
                // the incoming one; otherwise, or when there is none, GetOrCreateNonserver
                // supplies the instance, with this proxy as parent.
                if (data.RotationSymetricalOutline != null) {
                    if (this._fieldRotationSymetricalOutline != null && 
                        this._fieldRotationSymetricalOutline.OID_Long == data.RotationSymetricalOutline.OID_Long &&
                        this._fieldRotationSymetricalOutline.ObjectType == (ObjectType)(data.RotationSymetricalOutline.ObjectType_Int)) {
                        // Reloading in place keeps the same outline object, so references callers
                        // hold remain current.
                        this._fieldRotationSymetricalOutline.LoadData(data.RotationSymetricalOutline);
                    } else {
                        this._fieldRotationSymetricalOutline = ObjectInstanceHelper.GetOrCreateNonserver<RotationSymetricOutlineData, RotationSymetricOutline>(this.SessionInstance, data.RotationSymetricalOutline, this, AssociationId.SupportPinType_m_spRotationSymetricalOutline, false);
                    }
                } else {
                    // No outline in the data: the local reference is dropped; nothing is sent to
                    // the server.
                    this._fieldRotationSymetricalOutline = null;
                }
                // First load of ExternalLinks mirrors Comments: resource objects get a list
                // without association or handlers, others get five handlers that forward add,
                // remove, clear, swap and move to the server.
                if (this._fieldExternalLinks == null) {
                    if (this.IsResourceObject) {
                        this._fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance, this, false, false);
                    } else {
                        this._fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance, this, AssociationId.SupportPinType_m_spExternalLinks, false, false);
                        this._fieldExternalLinks.ListAdding += this.OnExternalLinksAdding;
                        this._fieldExternalLinks.ListRemoving += this.OnExternalLinksRemoving;
                        this._fieldExternalLinks.ListClearing += this.OnExternalLinksClearing;
                        this._fieldExternalLinks.ListSwapping += this.OnExternalLinksSwapping;
                        this._fieldExternalLinks.ListMoving += this.OnExternalLinksMoving;
                    }
                    if (data.ExternalLinks != null) {
                        foreach (ExternalLinkData associationObject in data.ExternalLinks) {
                            // Each link is created or taken from the session with the list as its
                            // parent, and appended in server order with -1 as the index argument.
                            ExternalLink addObject = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(this.SessionInstance, associationObject, this._fieldExternalLinks, AssociationId.SupportPinType_m_spExternalLinks, false);
                            this._fieldExternalLinks.AddInternal(addObject, -1);
                        }
                    }
                } else if (data.ExternalLinks != null) {
                    // Reload: the helper maps positions in the incoming list to existing link
                    // objects. Mapped positions are reloaded in place, the rest get an instance
                    // from GetOrCreateNonserver. Example: three incoming links with a map holding
                    // positions 0 and 2 reuse and reload those two and create one for position 1;
                    // SyncInternal then sets the list to exactly those three in order.
                    System.Collections.Generic.Dictionary<long, ExternalLink> newIndexes = CollectionHelper.GetNewIndexesAndObjects<ExternalLinkData, ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);
                    System.Collections.Generic.List<ExternalLink> updatedList = new System.Collections.Generic.List<ExternalLink>(data.ExternalLinks.Count);
                    int loopIndex = 0;
                    foreach (ExternalLinkData externalLinks in data.ExternalLinks) {
                        ExternalLink externalLinksAssociation = null;
                        // loopIndex is an int used as a key into a long-keyed dictionary; it
                        // widens implicitly, so the lookup compares exact positions.
                        if (newIndexes.ContainsKey(loopIndex)) {
                            externalLinksAssociation = newIndexes[loopIndex];
                            externalLinksAssociation.LoadData(externalLinks);
                        } else {
                            externalLinksAssociation = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(this.SessionInstance, externalLinks, this._fieldExternalLinks, AssociationId.SupportPinType_m_spExternalLinks, false);
                        }
                        // The rebuilt list follows the incoming order, not the order of the
                        // current list.
                        updatedList.Add(externalLinksAssociation);
                        loopIndex++;
                    }
                    this._fieldExternalLinks.SyncInternal(updatedList);
                } else {
                    // A reload whose data has no links empties the list.
                    this._fieldExternalLinks.ClearInternal();
                }
                // The object type is set and the completion hook sees the raw data before IsLoaded
                // is raised, so code reacting to IsLoaded finds every field already filled.
                this.UpdateObjectType(ObjectType.SupportPinType);
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Single-attempt reload: no liveness check and no retry, unlike Reload; any exception is
        /// logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize() {
            try {
                lock (this.LockObject) {
                    SupportPinTypeData temp_SupportPinType_Data_Obj = this.GetChannel().LoadNi_Long(this.OID_Long);
                    this.LoadData(temp_SupportPinType_Data_Obj);
                    this.SessionInstance.IsServiceAlive = true;
                }
            } catch (Exception ex) {
                Logger.DoLog("SupportPinType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Public refresh: fetches the current record by this proxy's OID and merges it through
        /// LoadData, retrying communication and socket faults. No TransactionScope is opened
        /// because nothing is written. For a loaded resource object LoadData returns at once, so
        /// the fetch changes nothing.
        /// </summary>
        public override void Reload() {
            int nCountServiceRetries = 0;
            lock (this.LockObject) {
                while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                        } else {
                            SupportPinTypeData temp_SupportPinType_Data_Obj = this.GetChannel().LoadNi_Long(this.OID_Long);
                            this.LoadData(temp_SupportPinType_Data_Obj);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    } catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                        continue;
                    } catch (System.Net.Sockets.SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                        continue;
                    } catch (Exception ex) {
                        Logger.DoLog("SupportPinType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs when Comments raises DictionaryAdding. The server adds the comment and returns its
        /// collection record id, which is passed back so the dictionary can link the key to that
        /// record. There is no retry loop: a communication fault propagates and the scope is
        /// disposed without Commit.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args) {
            long dataCollectionRecordId = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                lock (this.LockObject) {
                    // Key and value arrive as object in the args and are cast to int and string;
                    // other types throw InvalidCastException.
                    dataCollectionRecordId = this.GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);
                }
                ts.Commit();
            }
            return dataCollectionRecordId;
        }
        
        /// <summary>
        /// Removal on the server is by key only; the method returns -1 because no record is
        /// created.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args) {
            long dataCollectionRecordId = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                lock (this.LockObject) {
                    this.GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);
                }
                ts.Commit();
            }
            return dataCollectionRecordId;
        }
        
        /// <summary>
        /// One server call clears every comment of this object; the return value is -1.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args) {
            long dataCollectionRecordId = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                lock (this.LockObject) {
                    this.GetChannel().CommentsClear_Long(this.OID_Long);
                }
                ts.Commit();
            }
            return dataCollectionRecordId;
        }
        
        /// <summary>
        /// The added link must belong to this proxy's session; that check runs before the server
        /// call and outside the lock. The server receives only the link's OID; the return value is
        /// -1.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args) {
            long dataCollectionRecordId = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                this.ValidateObjectSessionInstances(args.Item);
                lock (this.LockObject) {
                    this.GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)(args.Item)).OID_Long);
                }
                ts.Commit();
            }
            return dataCollectionRecordId;
        }
        
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args) {
            long dataCollectionRecordId = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                lock (this.LockObject) {
                    // The position comes from IndexOf on the current local list; an item not in
                    // the list yields -1, which is sent as is.
                    this.GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
                }
                ts.Commit();
            }
            return dataCollectionRecordId;
        }
        
        /// <summary>
        /// One server call removes every link of this object.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args) {
            long dataCollectionRecordId = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                lock (this.LockObject) {
                    this.GetChannel().ExternalLinksClear_Long(this.OID_Long);
                }
                ts.Commit();
            }
            return dataCollectionRecordId;
        }
        
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args) {
            long dataCollectionRecordId = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                lock (this.LockObject) {
                    // Value1 and Value2 from the list change are passed straight through as the
                    // two positions.
                    this.GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                }
                ts.Commit();
            }
            return dataCollectionRecordId;
        }
        
        private long OnExternalLinksMoving(object sender, ListChangeArgs args) {
            long dataCollectionRecordId = -1;
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                lock (this.LockObject) {
                    // Value1 and Value2 are passed to the move call in the same order as for a
                    // swap.
                    this.GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                }
                ts.Commit();
            }
            return dataCollectionRecordId;
        }
        
        /// <summary>
        /// The getter returns the cached field and never calls the server; the value changes only
        /// through LoadData, the setter, update notifications and undo.
        /// </summary>
        [Documentation("Base ResourceID, System resource identifier for an original nozzle type (e.g., 412 PP)  or an original feeder type or support pin type on which a user-defined nozzle or a user-defined feeder is based.")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID {
            get {
                return this._fieldBaseTypeID;
            }
            // Write path shared by the editable scalars: a resource object logs a warning and
            // ignores the write, and an equal value returns without a server call. Otherwise the
            // server is updated first, then the old value is recorded for undo, then the field
            // changes, so if the server call throws, neither the rollback entry nor the field
            // changes.
            set {
                if (this.IsResourceObject) {
                    Logger.DoLog("SupportPinType.BaseTypeID: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                if (this._fieldBaseTypeID.Equals(value)) {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                    int nCountServiceRetries = 0;
                    lock (this.LockObject) {
                        while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                                } else {
                                    // The enum goes over the wire as its int value.
                                    this.GetChannel().set_BaseTypeID_Int_Long(this.OID_Long, (int)(value));
                                    // Recorded before the assignment below, so RollbackManager
                                    // receives the pre-change value that IUndo.Undo later
                                    // restores.
                                    this.RollbackManager.Set(this._fieldBaseTypeID, PropertyId.SupportPinType_BaseTypeID, this);
                                    this._fieldBaseTypeID = value;
                                    // Only a write that reached the server marks the service alive
                                    // again.
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (System.Net.Sockets.SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (Exception ex) {
                                Logger.DoLog("SupportPinType:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Cached like BaseTypeID; the setter sends the Color struct itself, with no conversion to
        /// an int.
        /// </summary>
        [Documentation("Color which will be used to draw the support pin type.")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color {
            get {
                return this._fieldColor;
            }
            set {
                if (this.IsResourceObject) {
                    Logger.DoLog("SupportPinType.Color: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Color.Equals compares name state as well as ARGB, so a named color and the same
                // ARGB value built from numbers count as different and trigger a server call.
                if (this._fieldColor.Equals(value)) {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                    int nCountServiceRetries = 0;
                    lock (this.LockObject) {
                        while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                                } else {
                                    this.GetChannel().set_Color_Long(this.OID_Long, value);
                                    this.RollbackManager.Set(this._fieldColor, PropertyId.SupportPinType_Color, this);
                                    this._fieldColor = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (System.Net.Sockets.SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (Exception ex) {
                                Logger.DoLog("SupportPinType:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Hands out the live dictionary proxy: on a non-resource object, editing it raises the
        /// OnComments handlers and so calls the server. Null until the first LoadData.
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments {
            get {
                return this._fieldComments;
            }
        }
        
        /// <summary>
        /// RangeValue declares 0 to 1000, but the setter does not check it; any value given is sent
        /// to the server.
        /// </summary>
        [RangeValue(0, 1000)]
        [DefaultValue(2)]
        [Documentation("Describes the default value of the tolerance radius of a pin position.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double DefaultRadiusTolerance {
            get {
                return this._fieldDefaultRadiusTolerance;
            }
            set {
                if (this.IsResourceObject) {
                    Logger.DoLog("SupportPinType.DefaultRadiusTolerance: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so repeating
                // either of those values makes no second server call.
                if (this._fieldDefaultRadiusTolerance.Equals(value)) {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                    int nCountServiceRetries = 0;
                    lock (this.LockObject) {
                        while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                                } else {
                                    this.GetChannel().set_DefaultRadiusTolerance_Long(this.OID_Long, (double)(value));
                                    // The rollback entry stores the old double so Undo can unbox
                                    // it back to the same type.
                                    this.RollbackManager.Set(this._fieldDefaultRadiusTolerance, PropertyId.SupportPinType_DefaultRadiusTolerance, this);
                                    this._fieldDefaultRadiusTolerance = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (System.Net.Sockets.SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (Exception ex) {
                                Logger.DoLog("SupportPinType:double DefaultRadiusTolerance: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Same declared range and write path as DefaultRadiusTolerance; the setter itself performs
        /// no range check.
        /// </summary>
        [RangeValue(0, 1000)]
        [DefaultValue(1)]
        [Documentation("Describes minimum positioning accuracy of a pin.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MinimumRadiusAccuracy {
            get {
                return this._fieldMinimumRadiusAccuracy;
            }
            set {
                if (this.IsResourceObject) {
                    Logger.DoLog("SupportPinType.MinimumRadiusAccuracy: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Uses double.Equals, with the same NaN and signed-zero behaviour as
                // DefaultRadiusTolerance.
                if (this._fieldMinimumRadiusAccuracy.Equals(value)) {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                    int nCountServiceRetries = 0;
                    lock (this.LockObject) {
                        while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                                } else {
                                    this.GetChannel().set_MinimumRadiusAccuracy_Long(this.OID_Long, (double)(value));
                                    this.RollbackManager.Set(this._fieldMinimumRadiusAccuracy, PropertyId.SupportPinType_MinimumRadiusAccuracy, this);
                                    this._fieldMinimumRadiusAccuracy = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (System.Net.Sockets.SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (Exception ex) {
                                Logger.DoLog("SupportPinType:double MinimumRadiusAccuracy: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Read-only here: the outline is replaced only by LoadData and by create, delete and
        /// update notifications; callers change it through the returned object.
        /// </summary>
        [Documentation("The interfering rotation symmetric outline of the support pin type. Important for the calculation of collisions between support pins and components on the board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public RotationSymetricOutline RotationSymetricalOutline {
            get {
                return this._fieldRotationSymetricalOutline;
            }
        }
        
        /// <summary>
        /// The setter follows the shared write path; an int equal to the current value is not sent.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The device Id of the support pin, that is used on the station software")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int StationDeviceId {
            get {
                return this._fieldStationDeviceId;
            }
            set {
                if (this.IsResourceObject) {
                    Logger.DoLog("SupportPinType.StationDeviceId: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                if (this._fieldStationDeviceId.Equals(value)) {
                    return;
                }
                using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                    int nCountServiceRetries = 0;
                    lock (this.LockObject) {
                        while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                                } else {
                                    this.GetChannel().set_StationDeviceId_Long(this.OID_Long, value);
                                    this.RollbackManager.Set(this._fieldStationDeviceId, PropertyId.SupportPinType_StationDeviceId, this);
                                    this._fieldStationDeviceId = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (System.Net.Sockets.SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (Exception ex) {
                                Logger.DoLog("SupportPinType:int StationDeviceId: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    ts.Commit();
                }
            }
        }
        
        /// <summary>
        /// Hands out the live link list; on a non-resource object its changes go to the server
        /// through the five handlers. Null until the first LoadData.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks {
            get {
                return this._fieldExternalLinks;
            }
        }
        
        /// <summary>
        /// Not cached: each read makes a server call under the lock with the retry loop. With no
        /// session, or when no attempt succeeds, the initial false is returned.
        /// </summary>
        [Model(false)]
        public bool IsCustomObject {
            get {
                bool val = false;
                int nCountServiceRetries = 0;
                if (this.SessionInstance != null) {
                    lock (this.LockObject) {
                        while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                                } else {
                                    val = this.GetChannel().get_IsCustomObject_Long(this.OID_Long);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (System.Net.Sockets.SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (Exception ex) {
                                Logger.DoLog("SupportPinType:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return val;
            }
        }
        
        /// <summary>
        /// Same on-demand read as IsCustomObject; the server's int is cast to the enum, and
        /// Undefined comes back when there is no session or no attempt succeeds.
        /// </summary>
        [Model(false)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseResourceObjectId {
            get {
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs val = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined;
                int nCountServiceRetries = 0;
                if (this.SessionInstance != null) {
                    lock (this.LockObject) {
                        while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                                } else {
                                    val = ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)(this.GetChannel().get_BaseResourceObjectId_Int_Long(this.OID_Long)));
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (System.Net.Sockets.SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (Exception ex) {
                                Logger.DoLog("SupportPinType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return val;
            }
        }
        
        /// <summary>
        /// Fetched from the server on every read and never stored locally; returns 0 with no
        /// session or when no attempt succeeds. Unlike the writes, these reads use no
        /// TransactionScope.
        /// </summary>
        [Model(false)]
        public double PinTipRadius {
            get {
                double val = 0;
                int nCountServiceRetries = 0;
                if (this.SessionInstance != null) {
                    lock (this.LockObject) {
                        while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                                } else {
                                    val = this.GetChannel().get_PinTipRadius_Long(this.OID_Long);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (System.Net.Sockets.SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (Exception ex) {
                                Logger.DoLog("SupportPinType:double PinTipRadius: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return val;
            }
        }
        
        /// <summary>
        /// Same uncached server read as PinTipRadius, with 0 as the fallback.
        /// </summary>
        [Model(false)]
        public double MaximumInterferingRadius {
            get {
                double val = 0;
                int nCountServiceRetries = 0;
                if (this.SessionInstance != null) {
                    lock (this.LockObject) {
                        while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                                } else {
                                    val = this.GetChannel().get_MaximumInterferingRadius_Long(this.OID_Long);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (System.Net.Sockets.SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (Exception ex) {
                                Logger.DoLog("SupportPinType:double MaximumInterferingRadius: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return val;
            }
        }
        
        /// <summary>
        /// The enum is sent as an int, and the server's answer is passed through
        /// OnIsCompatible_IntBusinessRuleCheck after the transaction commits. Only communication
        /// and socket faults are retried; any other exception skips Commit and is logged once by
        /// the outer catch before being rethrown.
        /// </summary>
        public bool IsCompatible(DeviceInLineSpecies deviceInLineSpecies) {
            try {
                int deviceInLineSpeciesAsInt = (int)(deviceInLineSpecies);
                bool ret = false;
                bool val = false;
                using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                    int nCountServiceRetries = 0;
                    lock (this.LockObject) {
                        while (nCountServiceRetries < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCountServiceRetries);
                                } else {
                                    val = this.GetChannel().IsCompatible_Int_Long(this.OID_Long, deviceInLineSpeciesAsInt);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            } catch (System.Net.Sockets.SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref nCountServiceRetries, ex, this.SessionInstance);
                                continue;
                            }
                        }
                    }
                    // When no attempt succeeded, val is still false, so the method answers false.
                    ret = val;
                    ts.Commit();
                }
                // The rule check runs after the scope has been disposed, outside both the
                // transaction and the lock.
                ret = this.OnIsCompatible_IntBusinessRuleCheck(ret, deviceInLineSpecies);
                return ret;
            } catch (Exception ex) {
                Logger.DoLog("SupportPinType.IsCompatible_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// A channel is looked up on every call by interface name and session, so each proxy uses
        /// the channel registered for its own session.
        /// </summary>
        private ISupportPinType GetChannel() {
            return SessionManager.GetChannel<ISupportPinType>("ISupportPinType", this.SessionInstance);
        }
        
        /// <summary>
        /// Explicit IProxy member that hands out the same channel the proxy uses internally.
        /// </summary>
        object IProxy.GetProxy() {
            return this.GetChannel();
        }
        
        /// <summary>
        /// Routes a server create notification by association id. Comments and ExternalLinks
        /// process their own; the outline is created only when none exists or the current one has
        /// OID 0, and otherwise the notification is dropped by the break. Unknown ids go to
        /// OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
            switch (((AssociationId)(notificationCreate.AID_Int))) {
                case AssociationId.SupportPinType_m_spComments:
                    this._fieldComments.ProcessCreateNotification(notificationCreate);
                    return;
                case AssociationId.SupportPinType_m_spRotationSymetricalOutline:
                    if (this._fieldRotationSymetricalOutline == null || 
                        this._fieldRotationSymetricalOutline.OID_Long == 0) {
                        // The created outline gets this proxy as its parent, like the one built in
                        // LoadData.
                        this._fieldRotationSymetricalOutline = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<RotationSymetricOutline>(this.SessionInstance, notificationCreate, this);
                        return;
                    }
                    break;
                case AssociationId.SupportPinType_m_spExternalLinks:
                    this._fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    return;
                default:
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// Tries each child in a fixed order, Comments, the outline, ExternalLinks, then the custom
        /// hook, and stops at the first one that claims the OID, returning true.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            if (this._fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            if (this._fieldRotationSymetricalOutline != null && 
                this._fieldRotationSymetricalOutline.OID_Long == nDeleteSubObjectOid) {
                // The named server parent, if there is one, is told to drop the outline before the
                // field is cleared.
                if (this.ServerParentNamed != null) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldRotationSymetricalOutline);
                }
                this._fieldRotationSymetricalOutline = null;
                return true;
            }
            if (this._fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies property changes pushed by the server, packet by packet. Versioned properties go
        /// through SetVersionAndUpdate with the packet's version; Color is written straight from
        /// ColorValue with no version. Properties with no case here, such as the collections, go to
        /// OnCustomProcessUpdateNotification, and continue moves on to the next packet after a
        /// handled case.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int version = packet.Version;
                switch (((PropertyId)(packet.PropertyId_Int))) {
                    case PropertyId.SupportPinType_BaseTypeID:
                        // NewValue is unboxed into the enum, so it must hold the enum or its
                        // underlying int; any other boxed type throws InvalidCastException.
                        this.SetVersionAndUpdate(PropertyId.SupportPinType_BaseTypeID, version, ref this._fieldBaseTypeID, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)(packet.NewValue)));
                        continue;
                    case PropertyId.SupportPinType_Color:
                        this._fieldColor = packet.ColorValue;
                        continue;
                    case PropertyId.SupportPinType_DefaultRadiusTolerance:
                        this.SetVersionAndUpdate(PropertyId.SupportPinType_DefaultRadiusTolerance, version, ref this._fieldDefaultRadiusTolerance, ((double)(packet.NewValue)));
                        continue;
                    case PropertyId.SupportPinType_MinimumRadiusAccuracy:
                        this.SetVersionAndUpdate(PropertyId.SupportPinType_MinimumRadiusAccuracy, version, ref this._fieldMinimumRadiusAccuracy, ((double)(packet.NewValue)));
                        continue;
                    case PropertyId.SupportPinType_RotationSymetricalOutline:
                        // Unlike the getter-only property, an update packet can replace the
                        // outline object wholesale.
                        this.SetVersionAndUpdate(PropertyId.SupportPinType_RotationSymetricalOutline, version, ref this._fieldRotationSymetricalOutline, ((RotationSymetricOutline)(packet.NewValue)));
                        continue;
                    case PropertyId.SupportPinType_StationDeviceId:
                        this.SetVersionAndUpdate(PropertyId.SupportPinType_StationDeviceId, version, ref this._fieldStationDeviceId, ((int)(packet.NewValue)));
                        continue;
                    default:
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        /// <summary>
        /// Hook applied to the server's compatibility answer; as written it returns proxyReturn
        /// unchanged and ignores the species.
        /// </summary>
        private bool OnIsCompatible_IntBusinessRuleCheck(bool proxyReturn, DeviceInLineSpecies deviceInLineSpecies) {
            return proxyReturn;
        }
        
        /// <summary>
        /// Runs after the whole object graph has been deserialized. The proxy is attached to the
        /// session set aside for deserialization, resource objects are then registered in that
        /// session's static cache under their OID, and parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (this._session != null && this.IsResourceObject) {
                this._session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            // The int overloads widen the OID to long and forward, so every int OID behaves
            // exactly as the same long.
            return this.FindObject((long)nOid);
        }
        
        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging: the start message only at
        /// debug level, and a found or not-found message in finally, which also runs on a rethrown
        /// exception and then reports not found.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            try {
                obj = this.InternalFindObject(nOid);
                return obj;
            } catch (Exception ex) {
                Logger.DoLog("SupportPinType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (obj != null) {
                    // The type name is read from the object found, which may be a child rather
                    // than this proxy.
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, this.ToString());
                } else {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            return this.FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Same logging wrapper around InternalFindObjectDeep.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            try {
                obj = this.InternalFindObjectDeep(nOid);
                return obj;
            } catch (Exception ex) {
                Logger.DoLog("SupportPinType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (obj != null) {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, this.ToString());
                } else {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
        }
        
        /// <summary>
        /// A null dictionary is rejected first because the finally block below reads its Count.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) {
            if (dictServerObjects == null) {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            } catch (Exception ex) {
                Logger.DoLog("SupportPinType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                // Reports the dictionary's total count, which includes entries the caller put in
                // before the call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// A null list is rejected; success is not logged, only a rethrown exception.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if (childObjects == null) {
                throw new ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
            } catch (Exception ex) {
                Logger.DoLog("SupportPinType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return this.FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Same logging wrapper around InternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            try {
                obj = this.InternalFindServerObject(nServerObjectId);
                return obj;
            } catch (Exception ex) {
                Logger.DoLog("SupportPinType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (obj != null) {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, this.ToString());
                } else {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return this.IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// The result is logged in finally; when an exception is rethrown, the log shows false, the
        /// initial value.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            bool ret = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            try {
                ret = this.InternalIsReferencedInHierarchy(nOid);
                return ret;
            } catch (Exception ex) {
                Logger.DoLog("SupportPinType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, this.ToString());
            }
        }
        
        /// <summary>
        /// Restores one recorded property in memory and swaps values so the same operation can be
        /// applied again in the other direction. Only the first entry of the operation is read.
        /// Example: Color changed from Red to Blue recorded Red; Undo sets the field to Red and
        /// stores Blue in the entry, so a second call sets Blue again. No server call is made here.
        /// </summary>
        void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
            object origVal = undoProperty.Value;
            switch (propertyId) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SupportPinType_BaseTypeID:
                    // The log line is written before the swap, so it shows both the value being
                    // replaced and the recorded one.
                    Common.Proxy.Logging.Logger.DoLog(((("Object [" + this.ObjectTypeName) 
                                    + ("] OID [" + this.OID_Long.ToString())) 
                                    + ("] PropertyId [" + (propertyId.ToString() + "] Value ] ["))) 
                                    + (this._fieldBaseTypeID.ToString() + ("] Orig Value = [" + (((origVal != null) ? origVal.ToString() : null) + "]."))), new object[] {
                                "Undo"});
                    // The current value is boxed before the field is overwritten and then handed
                    // back through origVal.
                    object origValBaseTypeID = this._fieldBaseTypeID;
                    // Unboxing: the recorded object must hold this enum or its underlying int,
                    // otherwise InvalidCastException is thrown.
                    this._fieldBaseTypeID = ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)(origVal));
                    origVal = origValBaseTypeID;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SupportPinType_Color:
                    Common.Proxy.Logging.Logger.DoLog(((("Object [" + this.ObjectTypeName) 
                                    + ("] OID [" + this.OID_Long.ToString())) 
                                    + ("] PropertyId [" + (propertyId.ToString() + "] Value ] ["))) 
                                    + (this._fieldColor.ToString() + ("] Orig Value = [" + (((origVal != null) ? origVal.ToString() : null) + "]."))), new object[] {
                                "Undo"});
                    object origValColor = this._fieldColor;
                    // Color is a struct, so a null recorded value would throw
                    // NullReferenceException on unboxing.
                    this._fieldColor = ((Color)(origVal));
                    origVal = origValColor;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SupportPinType_DefaultRadiusTolerance:
                    Common.Proxy.Logging.Logger.DoLog(((("Object [" + this.ObjectTypeName) 
                                    + ("] OID [" + this.OID_Long.ToString())) 
                                    + ("] PropertyId [" + (propertyId.ToString() + "] Value ] ["))) 
                                    + (this._fieldDefaultRadiusTolerance.ToString() + ("] Orig Value = [" + (((origVal != null) ? origVal.ToString() : null) + "]."))), new object[] {
                                "Undo"});
                    object origValDefaultRadiusTolerance = this._fieldDefaultRadiusTolerance;
                    // Unboxing to double needs a boxed double; a boxed int or float would throw
                    // InvalidCastException.
                    this._fieldDefaultRadiusTolerance = ((double)(origVal));
                    origVal = origValDefaultRadiusTolerance;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SupportPinType_MinimumRadiusAccuracy:
                    Common.Proxy.Logging.Logger.DoLog(((("Object [" + this.ObjectTypeName) 
                                    + ("] OID [" + this.OID_Long.ToString())) 
                                    + ("] PropertyId [" + (propertyId.ToString() + "] Value ] ["))) 
                                    + (this._fieldMinimumRadiusAccuracy.ToString() + ("] Orig Value = [" + (((origVal != null) ? origVal.ToString() : null) + "]."))), new object[] {
                                "Undo"});
                    object origValMinimumRadiusAccuracy = this._fieldMinimumRadiusAccuracy;
                    this._fieldMinimumRadiusAccuracy = ((double)(origVal));
                    origVal = origValMinimumRadiusAccuracy;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SupportPinType_StationDeviceId:
                    Common.Proxy.Logging.Logger.DoLog(((("Object [" + this.ObjectTypeName) 
                                    + ("] OID [" + this.OID_Long.ToString())) 
                                    + ("] PropertyId [" + (propertyId.ToString() + "] Value ] ["))) 
                                    + (this._fieldStationDeviceId.ToString() + ("] Orig Value = [" + (((origVal != null) ? origVal.ToString() : null) + "]."))), new object[] {
                                "Undo"});
                    object origValStationDeviceId = this._fieldStationDeviceId;
                    // The recorded value must be a boxed int for this unboxing cast.
                    this._fieldStationDeviceId = ((int)(origVal));
                    origVal = origValStationDeviceId;
                    break;
                default:
                    // Properties without a case here, including the outline and the collections,
                    // are handed to the hook, whose return becomes the value stored back.
                    origVal = this.OnCustomUndo(propertyId, origVal);
                    break;
            }
            // Storing the replaced value in the entry prepares the same operation for the reverse
            // swap.
            undoProperty.Value = origVal;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            return this.InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// Shallow search: this proxy's own OID, otherwise the base's InternalFindSubObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            try {
                if (this.OID_Long == nOid) {
                    return this;
                }
                return this.InternalFindSubObject(nOid);
            } catch (Exception ex) {
                Logger.DoLog("SupportPinType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return this.InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Depth-first search in a fixed order: this proxy, then Comments, the outline and
        /// ExternalLinks, each matched by its own OID before its contents, then the custom hook.
        /// The first match wins, so an OID found in two children returns the one from the earlier
        /// child.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
                if (this.OID_Long == nOid) {
                    return this;
                }
                if (this._fieldComments != null) {
                    if (this._fieldComments.OID_Long == nOid) {
                        return this._fieldComments;
                    }
                    obj = ((InternalIObject)this._fieldComments).InternalFindObjectDeep(nOid);
                    if (obj != null) {
                        return obj;
                    }
                }
                if (this._fieldRotationSymetricalOutline != null) {
                    if (this._fieldRotationSymetricalOutline.OID_Long == nOid) {
                        return this._fieldRotationSymetricalOutline;
                    }
                    obj = ((InternalIObject)this._fieldRotationSymetricalOutline).InternalFindObjectDeep(nOid);
                    if (obj != null) {
                        return obj;
                    }
                }
                if (this._fieldExternalLinks != null) {
                    if (this._fieldExternalLinks.OID_Long == nOid) {
                        return this._fieldExternalLinks;
                    }
                    obj = ((InternalIObject)this._fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (obj != null) {
                        return obj;
                    }
                }
                obj = this.OnInternalFindObjectDeep(nOid);
                return obj;
            } catch (Exception ex) {
                Logger.DoLog("SupportPinType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return this.InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Unlike the deep search, the children's own OIDs are not compared here; each child
        /// answers through its InternalFindServerObject, in the same order, before the custom hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
                if (this.OID_Long == nServerObjectId) {
                    return this;
                }
                if (this._fieldComments != null) {
                    obj = ((InternalIObject)this._fieldComments).InternalFindServerObject(nServerObjectId);
                    if (obj != null) {
                        return obj;
                    }
                }
                if (this._fieldRotationSymetricalOutline != null) {
                    obj = ((InternalIObject)this._fieldRotationSymetricalOutline).InternalFindServerObject(nServerObjectId);
                    if (obj != null) {
                        return obj;
                    }
                }
                if (this._fieldExternalLinks != null) {
                    obj = ((InternalIObject)this._fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (obj != null) {
                        return obj;
                    }
                }
                obj = this.OnInternalFindServerObject(nServerObjectId);
                return obj;
            } catch (Exception ex) {
                Logger.DoLog("SupportPinType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// The level is raised once before any child is visited, so all three children and the hook
        /// receive the same deeper level; a call at level 0 passes 1 to each. Resource children are
        /// skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                nHierarchyLevel++;
                if (this._fieldComments != null && 
                    !this._fieldComments.IsResourceObject) {
                    ((InternalIObject)this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldRotationSymetricalOutline != null && 
                    !this._fieldRotationSymetricalOutline.IsResourceObject) {
                    ((InternalIObject)this._fieldRotationSymetricalOutline).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (this._fieldExternalLinks != null && 
                    !this._fieldExternalLinks.IsResourceObject) {
                    ((InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (Exception ex) {
                Logger.DoLog("SupportPinType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Collects only children that are neither resource nor named objects, in the same order as
        /// the other walks, then lets the hook add more.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                if (this._fieldComments != null && 
                    !this._fieldComments.IsResourceObject && 
                    !this._fieldComments.IsNamedObject) {
                    ((InternalIObject)this._fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldRotationSymetricalOutline != null && 
                    !this._fieldRotationSymetricalOutline.IsResourceObject && 
                    !this._fieldRotationSymetricalOutline.IsNamedObject) {
                    ((InternalIObject)this._fieldRotationSymetricalOutline).InternalGetChildSubObjects(childObjects);
                }
                if (this._fieldExternalLinks != null && 
                    !this._fieldExternalLinks.IsResourceObject && 
                    !this._fieldExternalLinks.IsNamedObject) {
                    ((InternalIObject)this._fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                this.OnInternalGetChildSubObjects(childObjects);
            } catch (Exception ex) {
                Logger.DoLog("SupportPinType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// True if the OID is this proxy, a child container itself or anything inside a child,
        /// checked in the same order as the deep search; otherwise the custom hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if (this.OID_Long == nOid) {
                    return true;
                }
                if (this._fieldComments != null) {
                    if (this._fieldComments.OID_Long == nOid) {
                        return true;
                    }
                    if (((InternalIObject)this._fieldComments).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if (this._fieldRotationSymetricalOutline != null) {
                    if (this._fieldRotationSymetricalOutline.OID_Long == nOid) {
                        return true;
                    }
                    if (((InternalIObject)this._fieldRotationSymetricalOutline).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if (this._fieldExternalLinks != null) {
                    if (this._fieldExternalLinks.OID_Long == nOid) {
                        return true;
                    }
                    if (((InternalIObject)this._fieldExternalLinks).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            } catch (Exception ex) {
                Logger.DoLog("SupportPinType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
    #endregion SupportPinType
}
