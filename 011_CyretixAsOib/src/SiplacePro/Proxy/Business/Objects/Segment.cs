/*
 * Keeps a client-side copy of a remote segment and passes its changes to the service over a
 * channel that is looked up per session. Constructors and Reload get a data record from the
 * service and hand it to LoadData. LoadData settles the OID, registers the object in the session
 * caches and copies in the index and the nozzle-type id; the nozzle object itself is resolved from
 * that id only when it is needed. Property setters call the service first, then record the old
 * value with RollbackManager and update the local field, and IUndo.Undo later writes such recorded
 * values back. Update notifications change the same fields, and the find and traversal methods go
 * from the segment into its nozzle type before handing over to the base-class hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    /// <summary>
    /// The proxy client implementation for the Siplace.SiplaceDe.Biz.Cs.Objects.Segment class.
    /// </summary>
    [Serializable()]
    public sealed class Segment : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        
        /// <summary>
        /// The NozzleType assigned to a validated Segment.
        /// </summary>
        private NozzleType _fieldNozzleType = null;
        
        /// <summary>
        /// The SegmentPosition assigned to a validated Segment.
        /// </summary>
        private int _fieldSegmentPosition = 0;
        
        /// <summary>
        /// The SegmentIndex assigned to a validated Segment.
        /// </summary>
        private int _fieldSegmentIndex = 0;
        
        /// <summary>
        /// The NozzleTypeId assigned to a validated Segment.
        /// </summary>
        private readonly Coupler _fieldNozzleTypeId = new Coupler();
        
        /// <param name="nSegmentIndex">
        /// The index of the Segment in the Machine SegmentCollection.
        /// </param>
        /// <param name="objNozzleType">
        /// The type of nozzle assigned to this segment in hardware validation mode.
        /// </param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Segment(ProxyArch.Session" +
            " session) if you are connecting to more than one adapter.")]
        public Segment(System.Nullable<int> nSegmentIndex, NozzleType objNozzleType) {
            // Creates the segment on the service with optional initial values and loads the record
            // the service returns. This overload passes no session to the base, so it works with
            // the SessionInstance that the parameterless base constructor leaves in place.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Segment(nSegmentIndex,objNozzleType==null?0:objNozzleType.OID)");
            }
            // The scope covers the whole create, retries included. If the loop rethrows an
            // exception, Commit is skipped and only the scope's Dispose runs.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                int attemptId = 0;
                // attemptId is passed by reference to the helpers, so they decide how far each
                // failure moves the count. The loop ends early only through break after a
                // successful call; otherwise it ends once attemptId reaches
                // MaxNumberOfRetryAttempts.
                while ((attemptId < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        // While the service is flagged dead and the session is not initializing,
                        // no service call is made and the attempt only triggers a liveness check.
                        // During initialization the call is tried even when the dead flag is set.
                        if ((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptId);
                        }
                        else {
                            // Data class instantiation
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment classData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment();
                            // A null index leaves classData.SegmentIndex as the new data object
                            // has it, and nothing is assigned.
                            if (nSegmentIndex.HasValue) {
                                // May be null
                                classData.SegmentIndex = nSegmentIndex.Value;
                            }
                            // Only the nozzle type's OID goes into the record, not the object; a
                            // null nozzle type leaves the field unassigned.
                            if (objNozzleType != null) {
                                // May be null
                                int OID = objNozzleType.OID;
                                classData.NozzleType = OID;
                            }
                            // The service returns the created record and LoadData takes the OID
                            // and fields from it, so this object has an identity only after this
                            // call succeeds. Setting IsServiceAlive afterwards lets later calls
                            // skip the liveness check.
                            this.LoadData(this.GetChannel().CreateWithInitialData(classData));
                            // WCF call
                            this.SessionInstance.IsServiceAlive = true;
                            // Leaving the loop here is the only success path; the commit below
                            // then runs.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException) {
                        // Communication and socket failures go to the helper instead of
                        // propagating, and the loop tries again unless the helper has moved
                        // attemptId up to the limit.
                        ReliableChannelHelper.HandleCommunicationError(ref attemptId, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptId, socketException, this.SessionInstance);
                    }
                    catch (System.Exception ex) {
                        // Any other exception is logged and rethrown at once, with no further
                        // attempts and no commit.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment(int? nSegmentIndex,ProxyBiz.NozzleType objNozzleType): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit this transaction scope.
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// This constructor is used to pass a session instance to this Segment.
        /// </summary>
        /// <param name="nSegmentIndex">
        /// The index of the Segment in the Machine SegmentCollection.
        /// </param>
        /// <param name="objNozzleType">
        /// The type of nozzle assigned to this segment in hardware validation mode.
        /// </param>
        /// <param name="session">
        /// The proxy server session being created or accessed
        /// </param>
        public Segment(System.Nullable<int> nSegmentIndex, NozzleType objNozzleType, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Uses the same create path as the session-less overload, but the base receives the
            // given session, so SessionInstance, the channel lookup and the caches all belong to
            // that session.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Segment(nSegmentIndex,objNozzleType==null?0:objNozzleType.OID)");
            }
            // The transaction scope is opened on the passed session, so the commit applies to that
            // session only.
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                int attemptId = 0;
                // Runs the same retry scheme, with attemptId advanced by the helpers on failures
                // and liveness checks.
                while ((attemptId < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        // The call is skipped for a dead service only when the session is not
                        // initializing.
                        if ((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptId);
                        }
                        else {
                            // Data class instantiation
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment classData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment();
                            if (nSegmentIndex.HasValue) {
                                // May be null
                                classData.SegmentIndex = nSegmentIndex.Value;
                            }
                            if (objNozzleType != null) {
                                // May be null
                                int OID = objNozzleType.OID;
                                classData.NozzleType = OID;
                            }
                            // The returned record supplies the OID; LoadData maps a negative OID
                            // through the session's MapOids before registering the object.
                            this.LoadData(this.GetChannel().CreateWithInitialData(classData));
                            // WCF call
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptId, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptId, socketException, this.SessionInstance);
                    }
                    catch (System.Exception ex) {
                        // The logged text names this overload so that failures can be told apart
                        // from the session-less constructor.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment(int? nSegmentIndex,ProxyBiz.NozzleType objNozzleType, ProxyArch.Session session): Got exception" +
                                "!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit this transaction scope.
                transactionScope.Commit();
            }
        }
        
        /// <param name="nSegmentIndex">
        /// The index of the Segment in the Machine SegmentCollection.
        /// </param>
        /// <param name="objNozzleType">
        /// The type of nozzle assigned to this segment in hardware validation mode.
        /// </param>
        /// <param name="objSegmentInfo">
        /// General information on the Segment or its contents.
        /// </param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Segment(ProxyArch.Session" +
            " session) if you are connecting to more than one adapter.")]
        public Segment(System.Nullable<int> nSegmentIndex, NozzleType objNozzleType, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SegmentInfo> objSegmentInfo) {
            // Differs from the two-argument overloads in two ways: the liveness check ignores
            // IsInitializing, and a successful call does not set IsServiceAlive.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Segment(nSegmentIndex,objNozzleType==null?0:objNozzleType.OID,(DataContractBizTypes.S" +
                        "egmentInfo)(int)objSegmentInfo)");
            }
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                int attemptId = 0;
                while ((attemptId < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        // Unlike most other calls in this class, a dead service is checked here
                        // even while the session is initializing.
                        if ((this.SessionInstance.IsServiceAlive == false)) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptId);
                        }
                        else {
                            // Data class instantiation
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment classData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment();
                            if (nSegmentIndex.HasValue) {
                                // May be null
                                classData.SegmentIndex = nSegmentIndex.Value;
                            }
                            if (objNozzleType != null) {
                                // May be null
                                int OID = objNozzleType.OID;
                                classData.NozzleType = OID;
                            }
                            // The proxy SegmentInfo value is converted by an enum cast into the
                            // contract's SegmentInfo type and placed in the record.
                            if (objSegmentInfo.HasValue) {
                                // May be null
                                classData.SegmentInfo = ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SegmentInfo)(objSegmentInfo.Value));
                            }
                            // After a successful create the loop breaks without touching the
                            // session's alive flag.
                            this.LoadData(this.GetChannel().CreateWithInitialData(classData));
                            // WCF call
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptId, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptId, socketException, this.SessionInstance);
                    }
                    catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment(int? nSegmentIndex,ProxyBiz.NozzleType objNozzleType,ProxyBizTypes.SegmentIn" +
                                "fo? objSegmentInfo): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit this transaction scope.
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// This constructor is used to pass a session instance to this Segment.
        /// </summary>
        /// <param name="nSegmentIndex">
        /// The index of the Segment in the Machine SegmentCollection.
        /// </param>
        /// <param name="objNozzleType">
        /// The type of nozzle assigned to this segment in hardware validation mode.
        /// </param>
        /// <param name="objSegmentInfo">
        /// General information on the Segment or its contents.
        /// </param>
        /// <param name="session">
        /// The proxy server session being created or accessed
        /// </param>
        public Segment(System.Nullable<int> nSegmentIndex, NozzleType objNozzleType, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SegmentInfo> objSegmentInfo, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Takes the same path as the previous overload but on the given session, and sends the
            // segment info as an integer.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Segment(nSegmentIndex,objNozzleType==null?0:objNozzleType.OID,(DataContractBizTypes.S" +
                        "egmentInfo)(int)objSegmentInfo)");
            }
            using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                int attemptId = 0;
                while ((attemptId < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        // As in the previous overload, the liveness check runs whenever the
                        // service is flagged dead, initializing or not.
                        if ((this.SessionInstance.IsServiceAlive == false)) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptId);
                        }
                        else {
                            // Data class instantiation
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment classData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment();
                            if (nSegmentIndex.HasValue) {
                                // May be null
                                classData.SegmentIndex = nSegmentIndex.Value;
                            }
                            if (objNozzleType != null) {
                                // May be null
                                int OID = objNozzleType.OID;
                                classData.NozzleType = OID;
                            }
                            // The info travels as its integer value through SegmentInfo_Int
                            // instead of the contract enum property.
                            if (objSegmentInfo.HasValue) {
                                // May be null
                                classData.SegmentInfo_Int = ((int)(objSegmentInfo.Value));
                            }
                            this.LoadData(this.GetChannel().CreateWithInitialData(classData));
                            // WCF call
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptId, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptId, socketException, this.SessionInstance);
                    }
                    catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment(int? nSegmentIndex,ProxyBiz.NozzleType objNozzleType,ProxyBizTypes.SegmentIn" +
                                "fo? objSegmentInfo, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit this transaction scope.
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Takes SegmentPosition from the record when the base hands over a segment record; any
        /// other record type leaves the field unchanged.
        /// </summary>
        internal override void OnLoadDataSpecialMappings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment derivedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment;
            if ((derivedData != null)) {
                _fieldSegmentPosition = derivedData.SegmentPosition;
            }
        }
        
        /// <summary>
        /// Binds the object to Session.InitializingSessionForDeserialization first, because the
        /// cache registration below reads _session. Resource objects are then added to that
        /// session's static cache, and the parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if ((this._session != null) 
                        && (this.IsResourceObject == true)) {
                // Resource objects need to be added to the cache after session instance being set
                this._session.ObjectCache.AddStaticNonServer(this.OID, this);
            }
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Asks the service for a segment with default values and loads the result. Unlike the
        /// constructors that take initial data, no TransactionScope surrounds this call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Segment(ProxyArch.Session" +
            " session) if you are connecting to more than one adapter.")]
        public Segment() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Segment()");
            }
            // The retry loop is the same as in the other constructors: liveness checks while the
            // service is dead, and helper-driven counting on communication failures.
            int attemptId = 0;
            while ((attemptId < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptId);
                    }
                    else {
                        // Create takes no arguments, so every initial value comes from the
                        // service's record.
                        this.LoadData(this.GetChannel().Create());
                        // WCF call
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException communicationException) {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptId, communicationException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptId, socketException, this.SessionInstance);
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// This constructor is used to pass a session instance to this Segment.
        /// </summary>
        /// <param name="session">
        /// The proxy server session being created or accessed
        /// </param>
        public Segment(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Creates a default segment on the service within the given session; like the
            // session-less default constructor, it opens no transaction scope.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Segment()");
            }
            int attemptId = 0;
            while ((attemptId < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptId);
                    }
                    else {
                        // The channel and the object caches used by LoadData come from the passed
                        // session.
                        this.LoadData(this.GetChannel().Create());
                        // WCF call
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException communicationException) {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptId, communicationException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptId, socketException, this.SessionInstance);
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Wraps a record already received from the service under a given parent, with no service
        /// call. The parent is set before LoadData, so the object is linked before LoadData
        /// registers it in the caches. The parent's server-object sub-object cache receives it
        /// last.
        /// </summary>
        internal Segment(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Does the same as the previous constructor but passes false as the second SetParent flag
        /// and also keeps the association id that OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal Segment(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the segment from a create notification. The optional update part is applied
        /// through ProcessUpdateNotification, so the fields start with the notified values. The
        /// object is then marked loaded without LoadData ever running.
        /// </summary>
        internal Segment(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.Segment);
            // A notification without an update part leaves the index at 0 and the nozzle type
            // unset.
            if ((notificationCreate.NotificationUpdate != null)) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates a segment under a parent with an association id and marks it loaded without any
        /// data. Its fields keep their defaults, index 0 and no nozzle type, until notifications or
        /// LoadData fill them.
        /// </summary>
        internal Segment(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.Segment);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Loads the record only when it is a segment record; any other record type is ignored
        /// without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment derivedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment;
            if ((derivedData != null)) {
                this.LoadData(derivedData);
            }
        }
        
        /// <summary>
        /// This is the loader that the constructors, Reload and LoadDataFromBase use. It runs under
        /// LockObject, so two loads of the same object cannot interleave.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment data) {
            lock (this.LockObject) {
                // A resource object that is already loaded is not loaded again, so later records
                // for it, including those fetched by Reload, are dropped here.
                if ((this.IsLoaded == true) 
                            && (this.IsResourceObject == true)) {
                    return;
                }
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading Segment with OID: {0}", data.OID);
                // IsLoaded stays false for the whole load, so an exception part way through leaves
                // the object marked as not loaded.
                this.IsLoaded = false;
                // A negative OID is replaced when the session has a mapping for it: with MapOids
                // holding -3 to 1207, the record's OID becomes 1207 before use. Unmapped negative
                // ids are kept. The passed record itself is changed.
                if ((data.OID < 0)) {
                    if (this.SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = this.SessionInstance.MapOids[data.OID];
                    }
                }
                this.SetOid(data.OID);
                base.LoadData(data);
                // Registration uses the final OID, after the mapping above, and happens on every
                // load that gets this far.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);
                _fieldSegmentIndex = data.SegmentIndex;
                // Only the nozzle type's id is stored. The cached object is cleared so that the
                // getter resolves a fresh object for the new id on its next access.
                this._fieldNozzleTypeId.SetOID(data.NozzleType, this.SessionInstance);
                this._fieldNozzleType = null;
                // Resource objects are also put into the static cache, which the early return
                // above relies on to keep one loaded instance.
                if (this.IsResourceObject == true) {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
                }
                this.UpdateObjectType(ObjectType.Segment);
                // OnLoadDataComplete runs while IsLoaded is still false; the flag is set only
                // after it returns.
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches the current record by OID, parent id and server-object id and passes it to
        /// LoadData. Because LoadData skips loaded resource objects, a Reload of such an object
        /// fetches data but changes none of its fields.
        /// </summary>
        public override void Reload() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Segment.Reload()");
            }
            int attemptId = 0;
            while ((attemptId < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptId);
                    }
                    else {
                        // The record is loaded right after the call and inside the same try, so a
                        // failure in LoadData is handled as a failed attempt or rethrown like a
                        // service error.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Segment data = this.GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
                        // WCF call
                        this.LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException communicationException) {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptId, communicationException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptId, socketException, this.SessionInstance);
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// The getter reads only the local field. The value comes from LoadData, update
        /// notifications, this setter or Undo, and reading it makes no service call.
        /// </summary>
        [DefaultValue(0), Documentation("Index in the Static SegmentCollection of the AttachableHead Type."), Model(true), PropertyStereoType(PropertyType.Primitive)]
        public int SegmentIndex {
            get {
                return this._fieldSegmentIndex;
            }
            set {
                // Assigning the current value returns before any service call, transaction or
                // rollback record.
                if (_fieldSegmentIndex.Equals(value)) {
                    return;
                }
                // The transaction scope is opened only for a real change and is committed after
                // the retry loop ends.
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                    int attemptId = 0;
                    while ((attemptId < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptId);
                            }
                            else {
                                // The service is updated first. Only after it succeeds is the old
                                // value handed to RollbackManager and the field changed, so a
                                // failed call leaves the local state as it was.
                                this.GetChannel().set_SegmentIndex(this.OID, this.ParentId, this.ServerObjectId, value);
                                // WCF call
                                RollbackManager.Set(this._fieldSegmentIndex, PropertyId.Segment_SegmentIndex, this);
                                this._fieldSegmentIndex = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref attemptId, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref attemptId, socketException, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment:int SegmentIndex: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit this transaction scope.
                    transactionScope.Commit();
                }
                }
        }
        
        /// <summary>
        /// Holds the referenced nozzle type as an id in the coupler and resolves it to an object
        /// only when needed.
        /// </summary>
        [Documentation("Specify the type of the nozzle assigned to the segment"), 
         TypeConverter(typeof(ExpandableObjectConverter)), 
         SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"), 
         ExtendedEditor("AllowedNozzleTypesOnThisSegment"), DefaultValue((string)null), Model(true)]
        public NozzleType NozzleType {
            get {
                try{
                // If nothing is cached and the coupler holds an id, the object is obtained from
                // the session through GetOrCreateServerFromCoupler and kept. If the coupler holds
                // no id, null is returned.
                if ((this._fieldNozzleType == null)) {
                    if (this._fieldNozzleTypeId.IsLoaded) {
                        _fieldNozzleType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, this._fieldNozzleTypeId);
                    }
                }
                return _fieldNozzleType;
                 }
                 catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment:ProxyBiz.NozzleType NozzleType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set {
                // No service call is made when the same cached object is assigned again, or when
                // null is assigned while the coupler holds no id. If the object has not been
                // resolved yet, assigning an equal object still goes to the service.
                if (((this._fieldNozzleType != null) 
                            && _fieldNozzleType.Equals(value)) 
                            || ((this._fieldNozzleTypeId.IsLoaded == false) 
                            && (value == null))) {
                    return;
                }
                // The new value is checked against this object's session before anything is sent.
                ValidateObjectSessionInstances(value);
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                    int attemptId = 0;
                    while ((attemptId < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptId);
                            }
                            else {
                                // A non-null value goes through set_NozzleTypeRef with its OID and
                                // the coupler takes that OID. Null goes through set_NozzleType
                                // with an empty nullable, and the coupler is reset to 0.
                                if ((value != null)) {
                                    this.GetChannel().set_NozzleTypeRef(this.OID, this.ParentId, this.ServerObjectId, new System.Nullable<int>(value.OID));
                                    this._fieldNozzleTypeId.SetOID(value.OID, this.SessionInstance);
                                    // The rollback entry is written after the coupler update and
                                    // holds the object that was cached before the change.
                                    RollbackManager.Set(_fieldNozzleType, PropertyId.Segment_NozzleTypeRef, this);
                                    _fieldNozzleType = value;
                                }
                                else {
                                    this.GetChannel().set_NozzleType(this.OID, this.ParentId, this.ServerObjectId, default(System.Nullable<int>));
                                    this._fieldNozzleTypeId.SetOID(0, this.SessionInstance);
                                    RollbackManager.Set(_fieldNozzleType, PropertyId.Segment_NozzleTypeRef, this);
                                    _fieldNozzleType = null;
                                }
                                // WCF call
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref attemptId, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref attemptId, socketException, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment:ProxyBiz.NozzleType NozzleType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit this transaction scope.
                    transactionScope.Commit();
                }
                }
        }
        
        /// <summary>
        /// SegmentInfo has no local field: reads and writes go to the service through the
        /// integer-valued operations.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SegmentInfo.Undefined), 
         Documentation("For optimization, a head's nozzles must either be all \'fixed\' or all \'unfixed\'  (\'fixed\' will not" +
            " be changed by optimization)."), 
         Model(false)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SegmentInfo SegmentInfo {
            get {
                // Undefined is returned when the loop ends without a successful call.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SegmentInfo retVal = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SegmentInfo.Undefined;
                int attemptId = 0;
                while ((attemptId < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if ((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptId);
                        }
                        else {
                            // The integer from the service is cast directly to the proxy enum,
                            // with no check that it names a defined member.
                            retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SegmentInfo)(this.GetChannel().get_SegmentInfo_Int(this.OID, this.ParentId, this.ServerObjectId)));
                            // WCF call
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptId, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptId, socketException, this.SessionInstance);
                    }
                    catch (System.Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment:ProxyBizTypes.SegmentInfo SegmentInfo: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return retVal;
            }
            set {
                // The setter has no equality check and records nothing for rollback, so assigning
                // the current value is still sent and Undo has no entry for it.
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance)) {
                    int attemptId = 0;
                    while ((attemptId < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptId);
                            }
                            else {
                                // The enum is sent as its integer value, matching how the getter
                                // reads it back.
                                this.GetChannel().set_SegmentInfo_Int(this.OID, this.ParentId, this.ServerObjectId, ((int)(value)));
                                // WCF call
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref attemptId, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref attemptId, socketException, this.SessionInstance);
                        }
                        catch (System.Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment:ProxyBizTypes.SegmentInfo SegmentInfo: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit this transaction scope.
                    transactionScope.Commit();
                }
                }
        }
        
        /// <summary>
        /// Reports the stored association id to the service as an integer, with ServerObjectId in
        /// the first argument. It leaves the loop by return after success and uses no transaction
        /// scope.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Segment.OnUpdatedAssociation()");
            }
            int attemptId = 0;
            while ((attemptId < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                try {
                    if ((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptId);
                    }
                    else {
                        this.GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, ((int)(this._aid)));
                        // WCF call
                        this.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException communicationException) {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptId, communicationException, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptId, socketException, this.SessionInstance);
                }
                catch (System.Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Each call looks up the channel under the key ISegment for this object's session, so
        /// every retry attempt asks for the channel again.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISegment GetChannel() {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISegment>("ISegment", this.SessionInstance);
        }
        
        /// <summary>
        /// Exposes the service channel itself, not this proxy object.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return GetChannel();
        }
        
        /// <summary>
        /// No association-specific handling exists for Segment, so the whole notification is handed
        /// to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int));
            // No Association class detected
            this.OnCustomProcessCreateNotification(notificationCreate);
        }
        
        /// <summary>
        /// The custom hook decides alone whether the deleted sub-object concerned this segment, and
        /// its result is returned unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies the packets in their given order. Known properties are updated through the base
        /// helpers together with the packet's version; unknown ids go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int version = packet.Version;
                switch (((PropertyId)(packet.PropertyId_Int))) {
                    case PropertyId.Segment_SegmentIndex:
                        // The field is passed by ref so the helper can write the new index
                        // straight into it.
                        this.SetVersionAndUpdate(PropertyId.Segment_SegmentIndex, version, ref this._fieldSegmentIndex, ((int)(packet.NewValue)));
                        break;
                    case PropertyId.Segment_NozzleTypeRef:
                        // For the nozzle reference the new value is an OID. The cached object is
                        // passed by ref along with the coupler so that both can be updated in one
                        // call.
                        this.SetVersionAndUpdateReference(PropertyId.Segment_NozzleTypeRef, version, ref this._fieldNozzleType, this._fieldNozzleTypeId, ((int)(packet.NewValue)));
                        break;
                    default:
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block logs even when an exception is
        /// rethrown; foundObject is then still null, so the log reports that nothing was found.
        /// </summary>
        public override IObject FindObject(int nOid) {
            IObject foundObject = null;
             if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Segment[{1}]:FindObject({0})", nOid, this.OID);
            }
            try {
                foundObject = this.InternalFindObject(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                 if (foundObject != null) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID);
                } else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }
            return foundObject;
        }
        
        /// <summary>
        /// Uses the same logging wrapper around the deep search, which can create the nozzle type
        /// object while it searches.
        /// </summary>
        public override IObject FindObjectDeep(int nOid) {
            IObject foundObject = null;
             if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Segment[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }
            try {
                foundObject = this.InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                 if (foundObject != null) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID);
                } else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }
            return foundObject;
        }
        
        /// <summary>
        /// The null check comes before everything else because the finally block reads
        /// dictServerObjects.Count.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            if ((dictServerObjects == null)) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
             if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Segment[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            }
            try {
                // The internal walk adds entries to the caller's dictionary in place, so the count
                // logged afterwards includes whatever the caller had put in before.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Fills the caller's list, which must not be null, with this segment and any custom
        /// sub-objects.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects) {
            if ((childObjects == null)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Logs around InternalFindServerObject in the same way as FindObject, including the
        /// not-found message when an exception escapes.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId) {
            IObject foundObject = null;
             if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Segment[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }
            try {
                foundObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                 if (foundObject != null) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID);
                } else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }
            return foundObject;
        }
        
        /// <summary>
        /// The logged result is false when an exception is rethrown, because retVal has not been
        /// assigned by then.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) {
            bool retVal = false;
             if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Segment[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }
            try {
                retVal = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.OID);
            }
            return retVal;
        }
        
        #region Rollback
        /// <summary>
        /// Only the first property of the operation is read. The field is set back to the recorded
        /// value with no service call. Any other property id goes to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            UndoProperty property = operation[0];
            PropertyId propId = property.Id;
            object value = property.Value;
            switch (propId) {
                case PropertyId.Segment_SegmentIndex:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId + "] Value " + "] [" + _fieldSegmentIndex + "] Orig Value = [" + value + "].", "Undo");
                    // The current value is kept in a local before the field is overwritten, so the
                    // log above and the swap both see it.
                    object segmentIndex = _fieldSegmentIndex;
                    _fieldSegmentIndex = ((int)(value));
                    value = segmentIndex;
                    break;
                case PropertyId.Segment_NozzleTypeRef:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId + "] Value " + "] [" + _fieldNozzleType + "] Orig Value = [" + value + "].", "Undo");
                    object nozzleType = _fieldNozzleType;
                    _fieldNozzleType = ((NozzleType)(value));
                    // The coupler is set to the restored object's OID, or to 0 when it is null, so
                    // that the getter and the stored id agree.
                    if ((_fieldNozzleType != null)) {
                        this._fieldNozzleTypeId.SetOID(_fieldNozzleType.OID, this.SessionInstance);
                    }
                    else {
                        this._fieldNozzleTypeId.SetOID(0, this.SessionInstance);
                    }
                    value = nozzleType;
                    break;
                default:
                    value = this.OnCustomUndo(propId, value);
                    break;
                }
        }
        #endregion

        /// <summary>
        /// Matches only this segment's own OID and otherwise defers to the hook; unlike the deep
        /// search, it does not look into the nozzle type.
        /// </summary>
        public override IObject InternalFindObject(int nOid) {
            try {
                if ((this.OID == nOid)) {
                    return this;
                }
                IObject foundObject = null;
                foundObject = this.OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override IObject InternalFindObjectDeep(int nOid) {
            try {
                IObject foundObject = null;
                if ((this.OID == nOid)) {
                    return this;
                }
                // The deep search may create the nozzle type object as a side effect, because it
                // resolves the object from the coupler whenever an id is held.
                if (((this._fieldNozzleType == null) 
                            && this._fieldNozzleTypeId.IsLoaded)) {
                    _fieldNozzleType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, this._fieldNozzleTypeId);
                }
                // The nozzle type's own hierarchy is searched first, then its OID is compared, and
                // only then is the hook asked.
                if ((this._fieldNozzleType != null)) {
                    foundObject = this._fieldNozzleType.InternalFindObjectDeep(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                    if ((this._fieldNozzleType.OID == nOid)) {
                        return _fieldNozzleType;
                    }
                }
                foundObject = this.OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override IObject InternalFindServerObject(int nServerObjectId) {
            try {
                IObject foundObject = null;
                // A server-object id matches the nozzle type by the coupler's id, so no object has
                // to exist to decide the match; the object is created only when it does match. The
                // segment's own id is not compared.
                if ((this._fieldNozzleTypeId.IsLoaded 
                            && (this._fieldNozzleTypeId.OID == nServerObjectId))) {
                    if ((_fieldNozzleType == null)) {
                        _fieldNozzleType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, this._fieldNozzleTypeId);
                    }
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldNozzleType.ObjectType);
                    return _fieldNozzleType;
                }
                foundObject = this.OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // The level is raised before use, so the nozzle type is recorded one level below
                // the caller's: called with 2, it is added with 3, and the hook also receives 3.
                nHierarchyLevel++;
                // With bOnlyIncludeLoaded true, an unresolved nozzle type is not created and is
                // left out.
                if ((bOnlyIncludeLoaded == false)) {
                    if (((this._fieldNozzleType == null) 
                                && this._fieldNozzleTypeId.IsLoaded)) {
                        _fieldNozzleType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, this._fieldNozzleTypeId);
                    }
                }
                if (((this._fieldNozzleType != null) 
                            && this._fieldNozzleType.IsServerObject)) {
                    // An object already in the dictionary keeps the level it was first recorded
                    // with, but its children are still walked.
                    if ((dictServerObjects.ContainsKey(this._fieldNozzleType) == false)) {
                        dictServerObjects.Add(this._fieldNozzleType, nHierarchyLevel);
                    }
                    this._fieldNozzleType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Adds the segment itself before any custom sub-objects, so the caller's list ends with
        /// the segment ahead of what the hook appends.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                childObjects.Add(this);
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                if ((this.OID == nOid)) {
                    return true;
                }
                // Checks only the already cached nozzle type; an id held in the coupler but not
                // yet resolved is not examined here.
                if ((this._fieldNozzleType != null)) {
                    if (this._fieldNozzleType.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((this._fieldNozzleType.OID == nOid)) {
                        return true;
                    }
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Segment.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
